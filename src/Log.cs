/*
 * Short wrappers that send messages to Unity's debug log and error log.
 */
using UnityEngine;

public static class Log
{
  public static void d(object message)
  {
    Debug.Log(message);
  }

  public static void e(object message)
  {
    Debug.LogError(message);
  }
}
