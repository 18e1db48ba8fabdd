using UnityEngine;

/// <summary>
/// The story editor's control panel; Instance is set while it lives.
/// </summary>
public class ControlPanel : UGUIBehaviour
{
  public static ControlPanel Instance { get; private set; }

  public GameObject Selected;

  private void Awake()
  {
    Instance = this;
  }

  private void OnDestroy()
  {
    if (Instance == this)
    {
      Instance = null;
    }
  }

  /// <summary>
  /// Selects one item; null clears the selection.
  /// </summary>
  public void SelectOne(GameObject item)
  {
    Selected = item;
  }
}
