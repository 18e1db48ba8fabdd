/*
 * Scales the launch logo, then loads home additively and unloads this scene after at least
 * DELAY_TIME seconds.
 */
using UnityEngine;

public class LaunchSceneScript : SceneBaseScript
{
  public RectTransform LogoAnim;

  public static float DELAY_TIME = 5f;
  public static string SCENE_NAME = string.Empty;

  public static float LOGO_RATIO;

  void Start()
  {
    // With a 1080 px screen, a 360 px logo and root scale 1, the ratio is 1080 / 1080 * 2 = 2, so
    // the logo spans two thirds of the width.
    LOGO_RATIO = Screen.width / (LogoAnim.sizeDelta.x * 3) / (LogoAnim.root.localScale.x) * 2;
    LogoAnim.localScale = new Vector3(LOGO_RATIO, LOGO_RATIO, LOGO_RATIO);
    Singleton<GameMgr>.Instance.LoadSceneAsync(C.HOME_SCENE_NAME, C.LAUNCH_SCENE_NAME, DELAY_TIME);
  }

  void Update()
  {
  }
}
