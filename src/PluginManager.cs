using System;
using UnityEngine;

/// <summary>
/// Holds the native plug-ins: ads and the runtime permission dialog.
/// </summary>
public class PluginManager : Singleton<PluginManager>
{
  public AdsPlugin adsPlugin = new AdsPlugin();

  public PermissionPlugin permissiom = new PermissionPlugin();

  /// <summary>
  /// Gets the answer of each permission request; the screen that asks sets it first.
  /// </summary>
  public Action<bool> OnPermissionAction;

  private PluginManager()
  {
    permissiom.OnResult = isOk =>
    {
      if (OnPermissionAction != null)
      {
        OnPermissionAction(isOk);
      }
    };
  }

  /// <summary>
  /// True once the purchase record holds the no-ads item.
  /// </summary>
  public bool IsAdRemovedByIAP
  {
    get { return PlayerPrefs.GetString(C.GOODS_STORE_KEY).Contains(C.IAP_ITEM_NOADS_KEY); }
  }

  public void RateUs()
  {
    Application.OpenURL(C.GAME_SITE);
  }
}
