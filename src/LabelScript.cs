/*
 * Slides its own rect between anchored Y 0 and C.AdAreaHeight when its button is clicked, swaps
 * the sleep and wave objects, and tracks the direction in ToUp. Freeze and Unfreeze bracket each
 * slide, locking the screen and pausing Update's idle timer. That timer sends the label to
 * AdAreaHeight after C.SHOW_TIME seconds without touches.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class LabelScript : UGUIBehaviour
{
  public static float duration = 0.5f;

  Button m_Button;

  public Button Button
  {
    get
    {
      if (m_Button == null)
      {
        m_Button = GetComponent<Button>();
      }
      return m_Button;
    }
  }

  public bool ToUp;
  public GameObject groot_sleep;
  public GameObject groot_wave;

  float m_StandTime;

  public void SetOnClick(Action<bool> action)
  {
    var relateTime = 0.1f;
    var delay = duration * 0.75f;
    // Each call adds another listener. ToUp flips only when the tween completes, so action
    // receives the state from before the click, where true means the label is heading to Y 0. The
    // move to AdAreaHeight waits duration * 0.75 = 0.375 s, while the move to 0 starts at once.
    Button.onClick.AddListener(() =>
        {
          Freeze();
          Singleton<AudioManager>.Instance.PlaySound(C.GROOT_CLICK_SOUND_NAME);
          if (ToUp)
          {
            rectTransform.DOAnchorPosY(0, relateTime).OnComplete(() =>
            {
              ToUp = !ToUp;
              Unfreeze();
            });
            groot_sleep.SetActive(true);
            groot_wave.SetActive(false);
          }
          else
          {
            rectTransform.DOAnchorPosY(C.AdAreaHeight, relateTime).OnComplete(() =>
            {
              ToUp = !ToUp;
              Unfreeze();
            }).SetDelay(delay);
            groot_sleep.SetActive(false);
            groot_wave.SetActive(true);
          }
          action(ToUp);
        });
  }

  /// <summary>
  /// SetActive(true) acts only when ToUp is set, moving the label to Y 0. SetActive(false) acts
  /// only when it is not set, moving the label to AdAreaHeight. Otherwise it does nothing.
  /// </summary>
  public void SetActive(bool isShow)
  {
    if (isShow)
    {
      if (ToUp)
        Button.onClick.Invoke();
    }
    else
    {
      if (!ToUp)
        Button.onClick.Invoke();
    }
  }

  public void SwitchShow()
  {
    Singleton<AudioManager>.Instance.PlaySound(C.GROOT_CLICK_SOUND_NAME);
    Button.onClick.Invoke();
  }

  bool m_Freeze = false;

  public bool IsFreezing
  {
    get
    {
      return m_Freeze;
    }
  }

  void Update()
  {
    if (m_Freeze)
    {
      return;
    }
    if (Input.touchCount > 0)
    {
      m_StandTime = 0f;
    }
    // Unscaled time keeps the idle timer running even when Time.timeScale is zero.
    m_StandTime += Time.unscaledDeltaTime;
    if (m_StandTime >= C.SHOW_TIME)
    {
      SetActive(false);
      m_StandTime = 0;
    }
  }

  public void Freeze()
  {
    m_StandTime = 0f;
    m_Freeze = true;
    UGUIUtils.LockScreen();
  }

  public void Unfreeze()
  {
    m_StandTime = 0f;
    m_Freeze = false;
    UGUIUtils.UnlockScreen();
  }
}
