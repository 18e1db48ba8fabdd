/*
 * Returns a new AndroidJavaClass handle for the in-app purchase manager class.
 */
using UnityEngine;

public static class AndroidHelper
{
  public static AndroidJavaClass getIapManagerAndroidObject()
  {
    return new AndroidJavaClass("com.example.iap.IapManager");
  }
}
