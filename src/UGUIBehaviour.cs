using UnityEngine;

/// <summary>
/// A behaviour on a UI object, whose transform is a RectTransform.
/// </summary>
public class UGUIBehaviour : MonoBehaviour
{
  public RectTransform rectTransform
  {
    get { return transform as RectTransform; }
  }
}
