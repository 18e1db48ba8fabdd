/*
 * Builds in code the screen size, the popup window prefabs, a story cover prefab and each scene's
 * layout, stored by prefab key and by scene name. Prefabs made through Engine.Asset are never
 * awake or updated until they are copied. Every object is made by Ui, with a RectTransform and the
 * wanted component.
 */
using System;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the Unity editor holds for the game, built in code: the screen, the prefabs and the
/// scene layouts. The start and the tests use these same layouts.
/// </summary>
public static class Layouts
{
  public static void Register()
  {
    Screen.width = 720;
    Screen.height = 1280;
    Window<RateUsWindow>(C.RATEUS_WINDOW_NAME, true);
    Window<RateUsWindow>(C.RATEUS_WINDOW_NAME2, true);
    Window<FullStoreWindow>(C.STORE_WINDOW_NAME, false);
    var particles = Engine.Asset(() => new GameObject("Particles"));
    // The story cover prefab: its Title child is wired before any copy is made, so each copy's
    // Title points at that copy's own text.
    var cover = Engine.Asset(() =>
    {
      var storyCover = Ui<StoryCoverScript>("StoryCover", null);
      storyCover.Title = Ui<Text>("Title", storyCover.transform);
      return storyCover.gameObject;
    });

    SceneManager.Layouts[C.LAUNCH_SCENE_NAME] = () =>
    {
      var launch = Ui<LaunchSceneScript>("Launch", null);
      launch.LogoAnim = Ui<RectTransform>("Logo", launch.transform);
      launch.LogoAnim.sizeDelta = new Vector2(400, 300);
    };
    SceneManager.Layouts[C.LOADING_SCENE_NAME] = () => Ui<LoadingSceneScript>("Loading", null);
    SceneManager.Layouts[C.HOME_SCENE_NAME] = () => Home(particles);
    SceneManager.Layouts[C.COMIC_SCENE_NAME] = () =>
    {
      var panel = Ui<RectTransform>("Panel", null);
      panel.sizeDelta = new Vector2(410, 1200);
      var list = Ui<RectTransform>("StoryList", panel);
      // Anchored along the panel's top edge and stretched across it. The panel has no parent, so
      // its rect is its sizeDelta, 410 × 1200. The list's rect is then 410 × 1 + 0 wide and 1200 ×
      // 0 + 0 high, that is 410 × 0.
      list.anchorMin = new Vector2(0, 1);
      list.anchorMax = new Vector2(1, 1);
      var grid = list.gameObject.AddComponent<GridLayoutGroup>();
      grid.spacing = new Vector2(10, 10);
      grid.constraintCount = 2;
      list.gameObject.AddComponent<StoryListScript>().StoryItemPrefab = cover;
    };
  }

  static void Home(GameObject particles)
  {
    var home = Ui<HomeSceneScript>("Home", null);
    home.camera = new GameObject("Camera").AddComponent<Camera>();
    // With Screen.height 1280, ScreenToWorldPoint maps one pixel to 6.4 × 2 / 1280 = 0.01 world
    // units.
    home.camera.orthographicSize = 6.4f;
    home.particles = particles;
    home.LogoAnim = Ui<SkeletonGraphic>("Logo", home.transform);
    home.LogoAnim.gameObject.AddComponent<Button>();
    home.Logo = home.LogoAnim.gameObject;
    home.RateUs = Button("RateUs", home.transform);
    home.StoreBtn = Button("Store", home.transform);
    home.PrivacyPolicy = Button("PrivacyPolicy", home.transform);
    home.MoreGameBtn = Ui<MoreGameButton>("MoreGame", home.transform);
    var icons = Ui<RectTransform>("Panel", Ui<RectTransform>("FunctionGroup", Ui<RectTransform>("Panel", home.transform)));
    home.Selfie = Icon("Selfie", icons);
    home.Video = Icon("Video", icons);
    home.Album = Icon("Album", icons);
    home.Comic = Icon("Comic", icons);
  }

  static AdvancedButton Icon(string name, Transform parent)
  {
    var icon = Button(name, parent);
    Ui<SkeletonGraphic>("SpineGameObject", icon.transform);
    return icon;
  }

  static AdvancedButton Button(string name, Transform parent)
  {
    var button = Ui<Button>(name, parent);
    // The AdvancedButton must share the object with the Button, because AddOnClickAction finds the
    // Button there.
    return button.gameObject.AddComponent<AdvancedButton>();
  }

  /// <summary>
  /// A window prefab with a Close button, and an Ok button when asked.
  /// </summary>
  static void Window<T>(string name, bool withOk) where T : PopWindow, new()
  {
    Resources.Prefabs[C.GetWindowPrefab(name)] = Engine.Asset(() =>
    {
      var window = Ui<T>(name, null);
      // PopWindow.Awake adds Close to CloseBtn on each copied window, so the field is wired here.
      // Instantiate then points it at the copy's own Close button.
      window.CloseBtn = Ui<Button>("Close", window.transform);
      if (withOk)
      {
        (window as RateUsWindow).OkBtn = Ui<Button>("Ok", window.transform);
      }
      return window.gameObject;
    });
  }

  /// <summary>
  /// A UI object under parent, with a T on it.
  /// </summary>
  static T Ui<T>(string name, Transform parent) where T : Component, new()
  {
    var go = new GameObject(name, typeof(RectTransform));
    go.transform.SetParent(parent);
    // Asking for RectTransform returns the one the constructor made instead of adding a second.
    return go.GetComponent<T>() ?? go.AddComponent<T>();
  }
}
