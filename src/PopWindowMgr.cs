using System;
using DG.Tweening;
using UnityEngine;

public enum WindowAnimationType
{
  ScaleFromCenter
}

/// <summary>
/// Opens popup windows from their prefabs under C.POPUP_WINDOW_PREFAB_ROOT.
/// </summary>
public class PopWindowMgr : Singleton<PopWindowMgr>
{
  public const float ANIMATION_TIME = 0.3f;

  /// <summary>
  /// onOpen runs before the window animates in, onOpened when it is in, onClose when it closes.
  /// </summary>
  public T Open<T>(string name, WindowAnimationType anim, Action onOpen, Action onOpened, Action onClose, bool withSound) where T : PopWindow
  {
    var window = UnityEngine.Object.Instantiate(Resources.Load<GameObject>(C.GetWindowPrefab(name))).GetComponent<T>();
    window.OnClose = onClose;
    window.WithSound = withSound;
    if (onOpen != null)
    {
      onOpen();
    }
    if (anim == WindowAnimationType.ScaleFromCenter)
    {
      window.transform.localScale = Vector3.zero;
      window.transform.DOScale(1f, ANIMATION_TIME).OnComplete(() =>
      {
        if (onOpened != null)
        {
          onOpened();
        }
      });
    }
    if (withSound)
    {
      Singleton<AudioManager>.Instance.PlaySound(C.POP_SHOP_AUDIO_OPEN);
    }
    return window;
  }
}
