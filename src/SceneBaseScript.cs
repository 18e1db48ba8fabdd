using UnityEngine;

/// <summary>
/// Base class for the script that runs a scene.
/// </summary>
public class SceneBaseScript : MonoBehaviour
{
  protected virtual string GetSceneName()
  {
    return string.Empty;
  }
}
