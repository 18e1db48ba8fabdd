using System;
using System.Collections;
using UnityEngine;

public class CoroutineRunner : MonoBehaviour
{
  /// <summary>
  /// Waits a frame at a time while wait() holds, then runs action.
  /// </summary>
  public static IEnumerator WaitBeforeAction(Func<bool> wait, Action action)
  {
    while (wait())
    {
      yield return null;
    }
    action();
  }
}
