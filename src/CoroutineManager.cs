using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs coroutines for classes that are not behaviours, on a runner that survives scene loads.
/// </summary>
public class CoroutineManager : Singleton<CoroutineManager>
{
  private CoroutineRunner m_Runner;

  private CoroutineRunner Runner
  {
    get
    {
      if (!m_Runner)
      {
        var go = new GameObject("CoroutineRunner");
        UnityEngine.Object.DontDestroyOnLoad(go);
        m_Runner = go.AddComponent<CoroutineRunner>();
      }
      return m_Runner;
    }
  }

  public void DoAction(IEnumerator action)
  {
    Runner.StartCoroutine(action);
  }

  public void DoActionWithDelay(Action action, float delay)
  {
    DoAction(RunWithDelay(action, delay));
  }

  private IEnumerator RunWithDelay(Action action, float delay)
  {
    yield return new WaitForSeconds(delay);
    action();
  }
}
