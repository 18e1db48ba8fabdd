/*
 * Adds a listener to the Button on the same object. On click it optionally shake-scales the
 * button, then a coroutine runs two ActionInfo steps in order: sound, wait, then action. The
 * second step's sound only plays after the first step's delay and action.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button whose click animates it and then runs two ActionInfos in turn.
/// </summary>
public class AdvancedButton : UGUIBehaviour
{
  public void AddOnClickAction(ActionInfo first, ActionInfo second, BAT anim)
  {
    GetComponent<Button>().onClick.AddListener(() =>
    {
      if (anim == BAT.ShakeScale)
      {
        transform.DOScale(1.1f, 0.1f).OnComplete(() => transform.DOScale(1f, 0.1f));
      }
      StartCoroutine(RunActions(first, second));
    });
  }

  private IEnumerator RunActions(params ActionInfo[] infos)
  {
    foreach (var info in infos)
    {
      Singleton<AudioManager>.Instance.PlaySound(info.Sound, info.SoundType);
      if (info.Delay > 0)
      {
        yield return new WaitForSeconds(info.Delay);
      }
      if (info.Action != null)
      {
        info.Action();
      }
    }
  }
}
