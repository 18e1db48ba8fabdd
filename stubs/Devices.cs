// Stand-ins for the device services that the game's plug-ins reach: the ad service, the Android
// permission dialog and the photo gallery. Nothing is shown; only tests and the start's argument
// change their settings.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ad service: keeps and prints which ad is shown where.
/// </summary>
public class AdsPlugin
{
  public Dictionary<int, float> Shown = new Dictionary<int, float>();

  public void ShowAd(int adId)
  {
    Shown[adId] = 0;
    Debug.Log("Ad " + adId + " shown");
  }

  public void SetPosition(int adId, float y)
  {
    Shown[adId] = y;
    Debug.Log("Ad " + adId + " at " + y);
  }
}

/// <summary>
/// The Android permission dialog: answers allowed, or denied while Deny is set, through OnResult.
/// </summary>
public class PermissionPlugin
{
  public static bool Deny;

  public Action<bool> OnResult;

  public void requestRuntimePermissions(int requestCode, long permissions)
  {
    Debug.Log("Permission " + permissions + (Deny ? " denied" : " allowed"));
    OnResult(!Deny);
  }
}

namespace ImageAndVideoPicker
{
  /// <summary>
  /// The photo gallery: hands back PhotoPath; an empty one is a cancelled pick.
  /// </summary>
  public static class Gallery
  {
    public static string PhotoPath = string.Empty;

    public static string PickImage()
    {
      Debug.Log(string.IsNullOrEmpty(PhotoPath) ? "Gallery pick cancelled" : "Gallery picked " + PhotoPath);
      return PhotoPath;
    }
  }
}
