/*
 * Drives the home screen. Awake shows ads unless they were removed by purchase, then Start wires
 * every button, starts the logo and icon animations, plays music and may open a rating prompt. The
 * four function buttons share one pattern: an immediate particle burst and click sound, then a
 * delayed step with a voice-over. For Selfie, Video and Album that step requests a runtime
 * permission and installs a one-shot OnPermissionAction callback that acts only on success.
 * Selfie, Video and Comic set LoadingSceneScript's static DELAY_TIME and SCENE_NAME, then load the
 * loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ImageAndVideoPicker;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HomeSceneScript : SceneBaseScript
{
  /// <summary>
  /// Static, so it stays false after the first Start; from the second visit on, Start also shows an
  /// ad.
  /// </summary>
  static bool firstIn = true;
  public AdvancedButton PrivacyPolicy;
  public GameObject Logo;
  public AdvancedButton RateUs;
  public AdvancedButton Selfie;
  public AdvancedButton Video;
  public AdvancedButton Album;
  public AdvancedButton Comic;
  public GameObject particles;
  public AdvancedButton StoreBtn;
  public Camera camera;
  public MoreGameButton MoreGameBtn;

  private GameObject m_Particles;
  public Spine.Unity.SkeletonGraphic LogoAnim;
  /// <summary>
  /// Counts home visits since the last automatic rating prompt; being static, it persists across
  /// scene loads.
  /// </summary>
  private static int HOME_TIMES = 0;
  private static float storeIconHeight;

  void Awake()
  {
    if (!PluginManager.Instance.IsAdRemovedByIAP)
    {
      PluginManager.Instance.adsPlugin.ShowAd(2722); 
      PluginManager.Instance.adsPlugin.ShowAd(2720);
      PluginManager.Instance.adsPlugin.SetPosition(2720, 167);
    }
    StoreBtn.rectTransform.SetAnchorPositionY(C.AdAreaHeight);
  }

  /// <summary>
  /// After a 3 s pause, this replays the "stay" animation on track 1 every 4 s; the loop never
  /// exits, so it runs for as long as this object lives.
  /// </summary>
  private IEnumerator RunLogo()
  {
    yield return new WaitForSeconds(3f);

    while (true)
    {
      LogoAnim.AnimationState.SetAnimation(1, "stay", false);
      yield return new WaitForSeconds(4);
    }
  }

  /// <summary>
  /// After 2 s, this starts the spine animation on all four function icons, then sets their tint to
  /// white 0.1 s later. Each path under Panel/FunctionGroup/Panel must exist, because the Find
  /// results are used directly.
  /// </summary>
  private IEnumerator ShowButtonIcon()
  {
    yield return new WaitForSeconds(2);
    var iconNames = new string[] {"Selfie", "Video", "Album", "Comic"};
    for (var i = 0; i < iconNames.Count();i++)
    {
      var icon = transform.Find("Panel/FunctionGroup/Panel/" + iconNames[i]).gameObject;
      var spine = icon.transform.Find("SpineGameObject").gameObject;
      spine.GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.SetAnimation(0, C.SPINE_ANIMATION_NAME, false);
    }
    yield return new WaitForSeconds(0.1f);
    for (var i = 0; i < iconNames.Count(); i++)
    {
      var icon = transform.Find("Panel/FunctionGroup/Panel/" + iconNames[i]).gameObject;
      var spine = icon.transform.Find("SpineGameObject").gameObject;
      spine.GetComponent<Spine.Unity.SkeletonGraphic>().color = Color.white;
    }
  }

  // Use this for initialization
  private void Start()
  {
    // Entering the home module is deferred by 0.3 s rather than done inline.
    Singleton<CoroutineManager>.Instance.DoActionWithDelay(() =>
    {
      ModuleManager.Instance.EnterModule(C.MODULE_NAME_HOME, false);
      Debug.Log("Enter Home");
    }, 0.3f);

    LogoAnim.GetComponent<Button>().RemoveAllAndAddOnClickAction(() => 
    {
      Singleton<AudioManager>.Instance.PlaySound(C.VO_LOGO, AudioManager.SoundType.VoiceOver);
    });
    StartCoroutine(RunLogo());
    StartCoroutine(ShowButtonIcon());
    HOME_TIMES++;

    // Clears any permission callback left from elsewhere, so a permission result can only reach a
    // callback set by a button below.
    PluginManager.Instance.OnPermissionAction = null;

    // The first ActionInfo runs at once with delay 0 and plays the click effect. The second runs
    // after C.BUTTON_ACTION_DELAY_WITH_SOUND with the voice-over. BAT.ShakeScale is passed
    // alongside both.
    Selfie.AddOnClickAction(ActionInfo.GetOne(() =>
    {
      CreateParticle(Selfie.transform);
      Singleton<AudioManager>.Instance.PlaySound(C.BTN_FUNCTION_CLICK);
    }, 0f, C.BTN_FUNCTION_CLICK, AudioManager.SoundType.SFX), ActionInfo.GetOne(() =>
    {
      // The callback is set before the request so the result has somewhere to go. It nulls itself
      // so it fires once, and it destroys the particles whether or not permission was granted.
      PluginManager.Instance.OnPermissionAction = isOk =>
      {
        if (isOk)
        {
          ModuleManager.Instance.EnterModule(C.MODULE_NAME_SELFIE, false);
          // Both statics are written before the load call, so they already hold the new values
          // when the loading scene is loaded.
          LoadingSceneScript.DELAY_TIME = C.SCENE_LOADING_TIME;
          LoadingSceneScript.SCENE_NAME = C.SELFIE_SCENE_NAME;
          Singleton<GameMgr>.Instance.LoadScene(C.LOADING_SCENE_NAME);
        }
        Destroy(m_Particles);
        PluginManager.Instance.OnPermissionAction = null;    
      };
      PluginManager.Instance.permissiom.requestRuntimePermissions(101, 4L);
    },C.BUTTON_ACTION_DELAY_WITH_SOUND, C.VO_SELFIE, AudioManager.SoundType.VoiceOver), BAT.ShakeScale);

    Comic.AddOnClickAction(ActionInfo.GetOne(() =>
    {
      CreateParticle(Comic.transform);
      Singleton<AudioManager>.Instance.PlaySound(C.BTN_FUNCTION_CLICK);
    }, 0f, C.BTN_FUNCTION_CLICK, AudioManager.SoundType.SFX), ActionInfo.GetOne(() =>
    {
      // Comic needs no permission, so it enters its module and loads straight away in the delayed
      // step.
      ModuleManager.Instance.EnterModule(C.MODULE_NAME_COMIC, false);
      Destroy(m_Particles);
      LoadingSceneScript.DELAY_TIME = C.SCENE_LOADING_TIME;
      LoadingSceneScript.SCENE_NAME = C.COMIC_SCENE_NAME;
      Singleton<GameMgr>.Instance.LoadScene(C.LOADING_SCENE_NAME);
    }, C.BUTTON_ACTION_DELAY_WITH_SOUND, C.VO_COMIC, AudioManager.SoundType.VoiceOver), BAT.ShakeScale);

    Video.AddOnClickAction(ActionInfo.GetOne(() =>
    {
      CreateParticle(Video.transform);
      Singleton<AudioManager>.Instance.PlaySound(C.BTN_FUNCTION_CLICK);
    }, 0f, C.BTN_FUNCTION_CLICK, AudioManager.SoundType.SFX), ActionInfo.GetOne(() =>
    {
      PluginManager.Instance.OnPermissionAction = isOk =>
      {
        if (isOk)
        {
          ModuleManager.Instance.EnterModule(C.MODULE_NAME_VIDEO, false);       
          LoadingSceneScript.DELAY_TIME = C.SCENE_LOADING_TIME;
          LoadingSceneScript.SCENE_NAME = C.VIDEO_SCENE_NAME;
          Singleton<GameMgr>.Instance.LoadScene(C.LOADING_SCENE_NAME);
        }
        Destroy(m_Particles);
        PluginManager.Instance.OnPermissionAction = null;    
      };
      PluginManager.Instance.permissiom.requestRuntimePermissions(101, 4L);

    }, C.BUTTON_ACTION_DELAY_WITH_SOUND, C.VO_RECORD, AudioManager.SoundType.VoiceOver), BAT.ShakeScale);

    Album.AddOnClickAction(ActionInfo.GetOne(() =>
    {
      CreateParticle(Album.transform);
      Singleton<AudioManager>.Instance.PlaySound(C.BTN_FUNCTION_CLICK);
    }, 0f, C.BTN_FUNCTION_CLICK, AudioManager.SoundType.SFX), ActionInfo.GetOne(() =>
    {
      // Album destroys the particles before asking and again in the callback, checking m_Particles
      // first each time.
      if (m_Particles)
      {
        Destroy(m_Particles.gameObject);
      }
      PluginManager.Instance.OnPermissionAction = isOk =>
      {
        if (isOk)
        {
          // On success Album stays in this scene and opens the image picker instead of loading
          // another scene.
          ModuleManager.Instance.EnterModule(C.MODULE_NAME_ALBUM, false);
          Singleton<AudioManager>.Instance.PlaySound(C.BTN_FUNCTION_CLICK);
          Singleton<ImagePickerUtils>.Instance.PickOneImage(); 
        }
        if (m_Particles)
        {
          Destroy(m_Particles.gameObject);
        }
        PluginManager.Instance.OnPermissionAction = null;    
      };
      PluginManager.Instance.permissiom.requestRuntimePermissions(101, 8388608L);
    }, C.BUTTON_ACTION_DELAY_WITH_SOUND, C.VO_ABLUM, AudioManager.SoundType.VoiceOver), BAT.ShakeScale);
    if (!firstIn)
    {
      if (!PluginManager.Instance.IsAdRemovedByIAP)
      {
        PluginManager.Instance.adsPlugin.ShowAd(2722);
      }
    }
    firstIn = false;
    // Opens the rating window, whose first callback to Open hides the more-games button and whose
    // third shows it again. The OK action rates, and the other action given to SetOkAction opens a
    // second rating window that has only an OK action. Unlike the automatic prompt below, this
    // path never sets C.HasRated.
    RateUs.AddOnClickAction(ActionInfo.GetDefault(),
    ActionInfo.GetOne(() =>
    {
      var rateUsWindow = Singleton<PopWindowMgr>.Instance.Open<RateUsWindow>(C.RATEUS_WINDOW_NAME,
        WindowAnimationType.ScaleFromCenter, () =>
        {
          MoreGameBtn.gameObject.SetActive(false);
        }, null, () =>
        {
          MoreGameBtn.gameObject.SetActive(true);
        }, true);

      rateUsWindow.SetOkAction(() =>
      {
        PluginManager.Instance.RateUs();
      }, () =>
      {
        var rateUs2Window = Singleton<PopWindowMgr>.Instance.Open<RateUsWindow>(C.RATEUS_WINDOW_NAME2,
          WindowAnimationType.ScaleFromCenter, () =>
          {
            MoreGameBtn.gameObject.SetActive(false);
          }, null, () =>
          {
            MoreGameBtn.gameObject.SetActive(true);
          }, true);

        rateUs2Window.SetOkAction(() =>
        {
          PluginManager.Instance.RateUs();
        }, null);
      });
    }, C.BUTTON_ACTION_DELAY_WITH_SOUND, string.Empty, AudioManager.SoundType.SFX), BAT.ShakeScale);

    StoreBtn.AddOnClickAction(
      ActionInfo.GetDefault(),
    ActionInfo.GetOne(() =>
    {
      // Uses the same hide and show callbacks on the more-games button as the rating windows.
      Singleton<PopWindowMgr>.Instance.Open<FullStoreWindow>(C.STORE_WINDOW_NAME, WindowAnimationType.ScaleFromCenter, () =>
      {
        MoreGameBtn.gameObject.SetActive(false);
      }, null, () =>
      {
        MoreGameBtn.gameObject.SetActive(true);
      }, true);
    }, C.BUTTON_ACTION_DELAY_WITH_SOUND, string.Empty, AudioManager.SoundType.SFX), BAT.ShakeScale);

    PrivacyPolicy.AddOnClickAction(
      ActionInfo.GetDefault(),
      ActionInfo.GetOne(() => {
        Application.OpenURL("http://www.app-vendor.example/privacy/");
      }, C.BUTTON_ACTION_DELAY_WITH_SOUND, string.Empty, AudioManager.SoundType.SFX),
      BAT.ShakeScale
    );

    // The logo voice-over plays again 4 s after Start, independently of the logo click.
    Singleton<CoroutineManager >.Instance.DoActionWithDelay(() =>
    {
      Singleton<AudioManager>.Instance.PlaySound(C.VO_LOGO, AudioManager.SoundType.VoiceOver);
    }, 4.0f);

    Debug.Log("HOMETIMES: " + HOME_TIMES);
    // The prompt appears after 0.5 s once HOME_TIMES reaches the threshold and the player has not
    // rated. Resetting the counter to zero means it returns only after that many more visits.
    if (HOME_TIMES >= C.HOME_TIMES_BEFORE_RATEUS && PlayerPrefs.GetInt(C.HasRated, 0) != 1)
    {
      Singleton<CoroutineManager>.Instance.DoActionWithDelay(() =>
      {
        var rateUsWindow = Singleton<PopWindowMgr>.Instance.Open<RateUsWindow>(C.RATEUS_WINDOW_NAME,
          WindowAnimationType.ScaleFromCenter, () =>
          {
            MoreGameBtn.gameObject.SetActive(false);
          }, null, () =>
          {
            MoreGameBtn.gameObject.SetActive(true);
          }, true);
        rateUsWindow.SetOkAction(() =>
        {
          // Only this OK path records HasRated, which stops future automatic prompts.
          PlayerPrefs.SetInt(C.HasRated, 1);
          PluginManager.Instance.RateUs();
        }, () =>
        {
          var rateUs2Window = Singleton<PopWindowMgr>.Instance.Open<RateUsWindow>(C.RATEUS_WINDOW_NAME2,
            WindowAnimationType.ScaleFromCenter, () =>
            {
              MoreGameBtn.gameObject.SetActive(false);
            }, null, () =>
            {
              MoreGameBtn.gameObject.SetActive(true);
            }, true);

          rateUs2Window.SetOkAction(() =>
          {
            PluginManager.Instance.RateUs();
          }, null);
        });
    
      }, 0.5f);
      HOME_TIMES = 0;
    }

    // ScreenToWorldPoint at (0, Screen.height) gives the world y of the screen's top edge.
    // Negating it and adding 1.54 turns a top edge at 5 into a Y of -3.46. Start runs after Awake,
    // so this position is applied after Awake's anchored Y.
    var btnDest = camera.ScreenToWorldPoint(new Vector3(0f, Screen.height, 0)).y;
    storeIconHeight = -btnDest + 1.54f;
    StoreBtn.transform.SetPosY(storeIconHeight);
    Singleton<AudioManager>.Instance.PlaySound(C.HOME_BGM, AudioManager.SoundType.BackgroundMusic, true);
  }

  protected override string GetSceneName()
  {
    return C.HOME_SCENE_NAME;
  }

  /// <summary>
  /// Each call replaces m_Particles, so a later Destroy removes only the most recent burst.
  /// Parenting to the button and resetting local scale and position centers the burst on that
  /// button.
  /// </summary>
  Transform CreateParticle(Transform parent)
  {
    m_Particles = Instantiate(particles);
    m_Particles.transform.SetParent(parent);
    m_Particles.transform.localScale = Vector3.one;
    m_Particles.transform.localPosition = Vector3.zero;
    return m_Particles.transform;
  }
}
