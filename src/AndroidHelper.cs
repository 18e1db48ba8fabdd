using UnityEngine;

public static class AndroidHelper
{
  public const string IAP_MANAGER_CLASS = "com.example.iap.IapManager";

  public static AndroidJavaClass getIapManagerAndroidObject()
  {
    return new AndroidJavaClass(IAP_MANAGER_CLASS);
  }
}
