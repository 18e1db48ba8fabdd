/*
 * Clicking CloseBtn destroys the window, plays the close sound when WithSound is set, then calls
 * OnClose.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popup window that its CloseBtn closes.
/// </summary>
public class PopWindow : UGUIBehaviour
{
  public Button CloseBtn;

  public Action OnClose;

  public bool WithSound;

  private void Awake()
  {
    // CloseBtn must already be assigned when Awake runs.
    CloseBtn.onClick.AddListener(Close);
  }

  public void Close()
  {
    Destroy(gameObject);
    if (WithSound)
    {
      Singleton<AudioManager>.Instance.PlaySound(C.POP_SHOP_AUDIO_CLOSE);
    }
    if (OnClose != null)
    {
      OnClose();
    }
  }
}
