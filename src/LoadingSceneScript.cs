using UnityEngine;

/// <summary>
/// The scene between two others: loads SCENE_NAME over itself, then unloads itself.
/// </summary>
public class LoadingSceneScript : SceneBaseScript
{
  public static float DELAY_TIME = C.SCENE_LOADING_TIME;
  public static string SCENE_NAME = string.Empty;

  void Start()
  {
    Singleton<GameMgr>.Instance.LoadSceneAsync(SCENE_NAME, C.LOADING_SCENE_NAME, DELAY_TIME);
  }
}
