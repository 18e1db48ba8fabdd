/*
 * UGUI helpers: a counted screen lock that switches the event system off, placing a prefab copy
 * under a parent, replacing a button's listeners, and setting the Y of a position.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class UGUIUtils
{
  private static int m_LockCount;

  /// <summary>
  /// Input stays off until every lock is matched by an unlock.
  /// </summary>
  public static void LockScreen()
  {
    m_LockCount++;
    EventSystem.current.enabled = false;
  }

  public static void UnlockScreen()
  {
    // Extra unlocks clamp at zero. Two locks then three unlocks leave the count at 0 with input
    // on, and a later lock needs just one unlock.
    m_LockCount = Math.Max(0, m_LockCount - 1);
    EventSystem.current.enabled = m_LockCount == 0;
  }

  public static T Add<T>(GameObject prefab, Transform parent) where T : Component
  {
    var go = UnityEngine.Object.Instantiate(prefab);
    go.transform.SetParent(parent, false);
    return go.GetComponent<T>();
  }

  public static void RemoveAllAndAddOnClickAction(this Button button, UnityAction action)
  {
    button.onClick.RemoveAllListeners();
    button.onClick.AddListener(action);
  }

  public static void SetAnchorPositionY(this RectTransform rectTransform, float y)
  {
    rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, y);
  }

  public static void SetPosY(this Transform transform, float y)
  {
    transform.position = new Vector3(transform.position.x, y, transform.position.z);
  }
}
