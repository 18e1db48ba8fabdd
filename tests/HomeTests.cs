using System.Linq;
using ImageAndVideoPicker;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs of the home screen, from the launch scene, through the start's layouts and taps.
/// </summary>
public class HomeTests : EngineTest
{
  [Fact]
  public void LaunchScalesTheLogoThenLoadsHomeAfterItsDelay()
  {
    // The load takes effect on the next engine frame, not at once.
    SceneManager.LoadScene(C.LAUNCH_SCENE_NAME);
    // Half a second short of the delay, so the launch scene must still be the only one loaded; the
    // one more second at the next run passes it.
    Engine.Run(LaunchSceneScript.DELAY_TIME - 0.5f);
    var logo = (RectTransform)Engine.Find("Logo").transform;
    // The logo's drawn width, size times scale, is two thirds of the screen width, for example 720
    // on a 1080 screen, to three decimal places.
    Assert.Equal(Screen.width * 2 / 3f, logo.sizeDelta.x * logo.localScale.x, 3);
    Assert.Equal(new[] { C.LAUNCH_SCENE_NAME }, SceneManager.Loaded);
    Engine.Run(1);
    Assert.Equal(new[] { C.HOME_SCENE_NAME }, SceneManager.Loaded);
  }

  [Fact]
  public void HomeShowsAdsAndMusicAnimatesAndTheLogoSpeaks()
  {
    StartHome();
    var output = TakeOutput();
    // The three ad lines must come one after another in this order.
    Assert.Contains("Ad 2722 shown\nAd 2720 shown\nAd 2720 at 167", output);
    Assert.Contains("Play Audios/home bgm (loop)", output);
    // While ads show, the store button is raised by the ad area height; with no-ads bought it
    // stays at 0.
    Assert.Equal(C.AdAreaHeight, ((RectTransform)Engine.Find("Store").transform).anchoredPosition.y);
    Engine.Run(3.1f);
    // After 3.1 seconds the logo's second track plays "stay", while each function icon's first
    // track plays "animation".
    Assert.Equal("stay", Engine.Find("Logo").GetComponent<SkeletonGraphic>().AnimationState.Tracks[1]);
    var icons = Engine.Find("Home").transform.Find("Panel/FunctionGroup/Panel");
    for (var i = 0; i < icons.childCount; i++)
    {
      Assert.Equal("animation", icons.GetChild(i).Find("SpineGameObject").GetComponent<SkeletonGraphic>().AnimationState.Tracks[0]);
    }
    // The logo voice plays only once the logo is tapped, not on its own.
    Assert.DoesNotContain("VO_logo", TakeOutput());
    Engine.Tap("Logo");
    Assert.Contains("Play Audios/VoiceOver/VO_logo", TakeOutput());
  }

  [Fact]
  public void NoAdsOnceTheyAreBought()
  {
    PlayerPrefs.SetString(C.GOODS_STORE_KEY, C.IAP_ITEM_NOADS_KEY);
    StartHome();
    Assert.DoesNotContain("Ad ", Output.ToString());
    Assert.Equal(0, ((RectTransform)Engine.Find("Store").transform).anchoredPosition.y);
  }

  [Fact]
  public void SelfieAndVideoAskPermissionThenLeaveForTheirScene()
  {
    // Each job is the button to tap, the voice it should play and the module it should set.
    foreach (var job in new[] { new[] { "Selfie", "VO_selfie", C.MODULE_NAME_SELFIE }, new[] { "Video", "VO_record", C.MODULE_NAME_VIDEO } })
    {
      // Home is started again on each pass because the previous pass left for another scene.
      StartHome();
      TakeOutput();
      Engine.Tap(job[0]);
      Assert.NotNull(Engine.Find("Particles(Clone)"));
      Engine.Run(5);
      var output = TakeOutput();
      var steps = new[] { "Play Audios/SFX/anniu_katong5", "Play Audios/VoiceOver/" + job[1], "Permission 4 allowed", "Load scene Loading", "Load scene " + job[0] };
      // Steps missing from the output sort first, with IndexOf giving -1, so the two sides are
      // equal only if every step appears and their first appearances follow the listed order.
      Assert.Equal(steps.OrderBy(output.IndexOf), steps.Where(output.Contains));
      Assert.Equal(new[] { job[0] }, SceneManager.Loaded);
      Assert.Equal(job[2], ModuleManager.Instance.CurrentModule);
    }

    // With permission denied, the tap leaves home loaded and the particles are gone.
    PermissionPlugin.Deny = true;
    StartHome();
    Engine.Tap("Selfie");
    Engine.Run(5);
    Assert.Equal(new[] { C.HOME_SCENE_NAME }, SceneManager.Loaded);
    Assert.Null(Engine.Find("Particles(Clone)"));
  }

  [Fact]
  public void AlbumTakesAPickedPhotoToTheEditorAndStaysOnACancelledPick()
  {
    StartHome();
    // An empty picked path counts as a cancelled pick, so home stays.
    Engine.Tap("Album");
    Engine.Run(5);
    Assert.Equal(new[] { C.HOME_SCENE_NAME }, SceneManager.Loaded);

    Gallery.PhotoPath = "photo.png";
    Engine.Tap("Album");
    Engine.Run(5);
    Assert.Equal(new[] { C.PHOTO_EDIT_SCENE }, SceneManager.Loaded);
    // The picked path is handed to the editor as its scene content.
    Assert.Equal("photo.png", Singleton<GameMgr>.Instance.GetSceneData(C.PHOTO_EDIT_SCENE).SceneContent);
  }

  [Fact]
  public void ComicLeadsToTheStoryListWithOneCoverPerStory()
  {
    StartHome();
    Engine.Tap("Comic");
    Engine.Run(5);
    Assert.Equal(new[] { C.COMIC_SCENE_NAME }, SceneManager.Loaded);
    var list = Engine.Find("StoryList");
    // Cover titles in child order, which must follow the story order.
    var titles = Enumerable.Range(0, list.transform.childCount).Select(i => list.transform.GetChild(i).GetComponent<StoryCoverScript>().Title.text);
    Assert.Equal(new[] { "Sunny Garden", "Rainy Day" }, titles);
    var grid = list.GetComponent<GridLayoutGroup>();
    Assert.Equal(200, grid.cellSize.x, 3);
    Assert.InRange(grid.cellSize.y, 303, 303.1);

    // Three columns leave the two covers in a partial row, which still gets a whole row's height.
    grid.constraintCount = 3;
    Engine.Run(1);
    Assert.InRange(list.GetComponent<RectTransform>().sizeDelta.y, grid.cellSize.y + grid.spacing.y, 2 * grid.cellSize.y);
  }

  [Fact]
  public void RateUsOkOpensTheGamePageAndCloseOpensTheSecondWindow()
  {
    StartHome();
    // While the rating window is open, the MoreGame button is hidden.
    Engine.Tap("RateUs");
    Engine.Run(5);
    Assert.Null(Engine.Find("MoreGame"));
    // Ok opens the game site and brings MoreGame back.
    Engine.Tap("Ok");
    Assert.Contains("OpenURL " + C.GAME_SITE, TakeOutput());
    Assert.NotNull(Engine.Find("MoreGame"));

    Engine.Tap("RateUs");
    Engine.Run(5);
    // Close on the first window opens the second rating window instead of restoring MoreGame; only
    // the second Close brings it back, and neither Close opens an address.
    Engine.Tap("Close");
    Assert.NotNull(Engine.Find(C.RATEUS_WINDOW_NAME2 + "(Clone)"));
    Assert.Null(Engine.Find("MoreGame"));
    Engine.Tap("Close");
    Assert.NotNull(Engine.Find("MoreGame"));
    Assert.DoesNotContain("OpenURL", TakeOutput());
  }

  [Fact]
  public void TheThirdHomeVisitPromptsForARatingUntilItIsGiven()
  {
    // StartHome counts as the first visit, so the two loads below are the second and third visits,
    // and only the third shows the prompt.
    StartHome();
    Singleton<GameMgr>.Instance.LoadScene(C.HOME_SCENE_NAME);
    Engine.Run(1);
    Assert.Null(Engine.Find(C.RATEUS_WINDOW_NAME + "(Clone)"));
    Singleton<GameMgr>.Instance.LoadScene(C.HOME_SCENE_NAME);
    Engine.Run(1);
    // Tapping Ok on the third visit records the rating.
    Engine.Tap("Ok");
    Assert.Equal(1, PlayerPrefs.GetInt(C.HasRated));

    // The fourth to sixth visits show no prompt once a rating is recorded.
    for (var visit = 0; visit < 3; visit++)
    {
      Singleton<GameMgr>.Instance.LoadScene(C.HOME_SCENE_NAME);
      Engine.Run(1);
    }
    Assert.Null(Engine.Find(C.RATEUS_WINDOW_NAME + "(Clone)"));
  }

  [Fact]
  public void StoreOpensItsWindowAndHidesMoreGamesUntilItCloses()
  {
    StartHome();
    // While the store window is open, MoreGame is hidden, and Close brings it back.
    Engine.Tap("Store");
    Engine.Run(5);
    Assert.NotNull(Engine.Find(C.STORE_WINDOW_NAME + "(Clone)"));
    Assert.Null(Engine.Find("MoreGame"));
    Engine.Tap("Close");
    Assert.NotNull(Engine.Find("MoreGame"));
  }

  [Fact]
  public void PrivacyPolicyOpensThePrivacyAddress()
  {
    StartHome();
    Engine.Tap("PrivacyPolicy");
    Engine.Run(5);
    // The privacy button opens the vendor's privacy address.
    Assert.Contains("OpenURL http://www.app-vendor.example/privacy/", Output.ToString());
  }
}
