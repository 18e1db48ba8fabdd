// A small working replacement for the DOTween library: the tweens that the game calls move their
// value frame by frame over their duration, then call OnComplete. A tween whose target is
// destroyed stops. Tweens are driven by one behaviour that survives scene loads, as in DOTween.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
  public delegate void TweenCallback();

  public class Tweener
  {
    internal UnityEngine.Object m_Target;
    internal float m_Duration;
    internal Func<Action<float>> m_Begin;
    Action<float> m_Apply;
    float m_Elapsed;
    float m_Delay;
    TweenCallback m_OnComplete;

    public Tweener OnComplete(TweenCallback action)
    {
      m_OnComplete = action;
      return this;
    }

    public Tweener SetDelay(float delay)
    {
      m_Delay = delay;
      return this;
    }

    /// <summary>
    /// Moves the value one frame on; true once the tween is over.
    /// </summary>
    internal bool Step(float deltaTime)
    {
      if (!m_Target)
      {
        return true;
      }
      if (m_Delay > 0)
      {
        m_Delay -= deltaTime;
        return false;
      }
      // The start value is read when the tween starts moving, after its delay.
      m_Apply = m_Apply ?? m_Begin();
      m_Elapsed += deltaTime;
      var t = m_Duration > 0 ? Math.Min(1, m_Elapsed / m_Duration) : 1;
      m_Apply(t);
      if (t < 1)
      {
        return false;
      }
      if (m_OnComplete != null)
      {
        m_OnComplete();
      }
      return true;
    }
  }

  public static class ShortcutExtensions
  {
    public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
    {
      return TweenDriver.Add(target, duration, () =>
      {
        var from = target.anchoredPosition.y;
        return t => target.anchoredPosition = new Vector2(target.anchoredPosition.x, from + (endValue - from) * t);
      });
    }

    public static Tweener DOScale(this Transform target, float endValue, float duration)
    {
      return TweenDriver.Add(target, duration, () =>
      {
        var from = target.localScale;
        return t => target.localScale = from + (new Vector3(endValue, endValue, endValue) - from) * t;
      });
    }
  }

  public class TweenDriver : MonoBehaviour
  {
    static TweenDriver s_Driver;
    static List<Tweener> s_Tweens = new List<Tweener>();

    internal static Tweener Add(UnityEngine.Object target, float duration, Func<Action<float>> begin)
    {
      if (!s_Driver)
      {
        var go = new GameObject("[DOTween]");
        DontDestroyOnLoad(go);
        s_Driver = go.AddComponent<TweenDriver>();
        s_Tweens.Clear();
      }
      var tween = new Tweener { m_Target = target, m_Duration = duration, m_Begin = begin };
      s_Tweens.Add(tween);
      return tween;
    }

    void Update()
    {
      foreach (var tween in s_Tweens.ToArray())
      {
        if (tween.Step(Time.deltaTime))
        {
          s_Tweens.Remove(tween);
        }
      }
    }
  }
}
