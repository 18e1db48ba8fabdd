// Stand-in for Unity's UI, events and event system: Button, Text, GridLayoutGroup, UnityEvent and
// EventSystem.current. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
  public delegate void UnityAction();

  public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

  public class UnityEvent
  {
    List<UnityAction> m_Listeners = new List<UnityAction>();

    public void AddListener(UnityAction call)
    {
      m_Listeners.Add(call);
    }

    public void RemoveAllListeners()
    {
      m_Listeners.Clear();
    }

    public void Invoke()
    {
      foreach (var call in m_Listeners.ToArray())
      {
        call();
      }
    }
  }
}

namespace UnityEngine.UI
{
  public class Button : Component
  {
    public UnityEvent onClick = new UnityEvent();
  }

  public class Text : Component
  {
    public string text;
  }

  public class GridLayoutGroup : Component
  {
    public Vector2 cellSize;
    public Vector2 spacing;
    public int constraintCount;
  }
}

namespace UnityEngine.EventSystems
{
  /// <summary>
  /// While current is not enabled, the host's taps reach nothing.
  /// </summary>
  public class EventSystem
  {
    public static EventSystem current = new EventSystem();

    public bool enabled = true;
  }
}
