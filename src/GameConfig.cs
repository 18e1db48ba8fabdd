/*
 * Holds the game's resource paths, scene and window names, audio keys, video settings and store
 * item IDs, plus small helpers that join these roots with names passed in by callers. Most helpers
 * go through PathCombine, which turns null parts into empty strings before Path.Combine, so a root
 * that ends in '/' is joined without an extra separator. Some members keep state across calls. Two
 * counters ration the random common voice-overs, and the static constructor replaces the video
 * size and path defaults with values read from the running device. GetTextureName and
 * GetVideoFilePath also create their target folders on disk before returning a path.
 */
using System;
using System.IO;
using UnityEngine;

public class GameConfig
{
    public const string PROJECT_NAME = "Rainbow Lens Selfie";

    public const string STUDIO_SITE = "http://www.studio.example/";

    public const string STUDIO_PRIVACY_SITE = "http://www.studio.example/privacy/";

    public const string GAME_SITE = "http://www.studio.example/princess-mirror";

    /// <summary>
    /// 1 * 24 * 3600 = 86400 seconds. Being const, the value is folded at compile time.
    /// </summary>
    public const long OneDaySeconds = 1 * 24 * 3600;

    public const string HasRated = "HasRated";

    public static float SHOW_TIME = 17;

    public const int HOME_TIMES_BEFORE_RATEUS = 3;

    public static float BUTTON_ACTION_DELAY_WITH_SOUND = 3;

    /// <summary>
    /// This is read from Unity when the class is first initialized, so the cache root depends on
    /// the device's persistent data folder. The static constructor below runs only after all of
    /// these field initializers have finished.
    /// </summary>
    public static string CACHED_ROOT = Application.persistentDataPath + "/Cache/";

    public static string CASCADE_FILE = "haarcascade_frontalface_alt.xml";

    public static string LANDMARK_FILE_NAME = "shape_predictor_68_face_landmarks_for_mobile.dat";

    public static string HOME_SCENE_NAME = "Home";

    public static string COMIC_SCENE_NAME = "Comic";

    public static string SELFIE_SCENE_NAME = "Selfie";

    public static string VIDEO_SCENE_NAME = "Video";

    public static string PHOTO_EDIT_SCENE = "PhotoEdit";

    public static string SAVE_AND_SHARE_SCENE = "SaveAndShare";

    public static string LAUNCH_SCENE_NAME = "Launch";

    public static string LOADING_SCENE_NAME = "Loading";

    public const string MODULE_NAME_HOME = "selfie1.0_home";

    public const string MODULE_NAME_SELFIE = "selfie1.0_core_selfie";

    public const string MODULE_NAME_VIDEO = "selfie1.0_core_video";

    public const string MODULE_NAME_ALBUM = "selfie1.0_core_album";

    public const string MODULE_NAME_COMIC = "selfie1.0_core_comic";

    public const float SCENE_LOADING_TIME = 0.5f;

    public static string POPUP_WINDOW_PREFAB_ROOT = "Prefabs/UIElement/";

    public static string STORE_WINDOW_NAME = "StorePanel";

    public static string MINISTORE_WINDOW_NAME = "MiniStorePanel";

    public static string ALERT_WINDOW_NAME = "AlertPanel";

    public static string OK_CANCEL_WINDOW_NAME = "OkCancelPanel";

    public static string RATEUS_WINDOW_NAME = "RateUsPanel";

    public static string RATEUS_WINDOW_NAME2 = "RateUsPanel2";

    public static string STORY_DATA_ROOT = "stories/";

    /// <summary>
    /// Non-const static initializers run top to bottom, so this one is evaluated after
    /// STORY_DATA_ROOT and gives "stories/StoryData". If it were moved above its root, it would
    /// read null, which concatenation treats as empty, and give just "StoryData".
    /// </summary>
    public static string STORY_LIST_DATA_PATH = STORY_DATA_ROOT + "StoryData";

    public static string STORY_TEXTURE_ROOT = "Stories/";

    public const string STORE_FILTERS_PACK = "filters";

    public const string STORE_COMICS_PACK = "comics";

    public const string STORE_DECORATES_PACK = "decorates";

    public static string STORE_FILTERS_PACK_ICON = "Filter_pack";

    public static string STORE_COMICS_PACK_ICON = "Comic_pack";

    public static string STORE_DECORATES_PACK_ICON = "Decoration_Pack";

    #region audio

    public const string AUDIO_ROOT = "Audios/";

    /// <summary>
    /// Const concatenations like this one are resolved at compile time, so their place among the
    /// declarations does not matter, unlike the static string fields. For example, this yields
    /// "Audios/FilterBGM/".
    /// </summary>
    public const string FILTER_AUDIO_ROOT = AUDIO_ROOT + "FilterBGM/";

    public const string SFX_AUDIO_ROOT = AUDIO_ROOT + "SFX/";

    public const string VOICEOVER_AUDIO_ROOT = AUDIO_ROOT + "VoiceOver/";

    public const string SFX_SHOP_BUY = SFX_AUDIO_ROOT + "button_shop_buy";

    public const string BTN_FUNCTION_CLICK = SFX_AUDIO_ROOT + "anniu_katong5";

    public const string GROOT_CLICK_SOUND_NAME = SFX_AUDIO_ROOT + @"anniu-katong7";

    public const string BTN_BACK = SFX_AUDIO_ROOT + "back";

    public const string BTN_CANCEL = SFX_AUDIO_ROOT + "cancel";

    public const string POP_SHOP_AUDIO_OPEN = SFX_AUDIO_ROOT + "pop_up_open";

    public const string POP_SHOP_AUDIO_CLOSE = SFX_AUDIO_ROOT + "pop_up_close";

    public const string VO_LOGO = VOICEOVER_AUDIO_ROOT + "VO_logo";

    public const string VO_SELFIE = VOICEOVER_AUDIO_ROOT + "VO_selfie";

    public const string VO_RECORD = VOICEOVER_AUDIO_ROOT + "VO_record";

    public const string VO_ABLUM = VOICEOVER_AUDIO_ROOT + "VO_ablum";

    public const string VO_COMIC = VOICEOVER_AUDIO_ROOT + "VO_comic";

    //start record audio
    public const string SFX_RECORD_START = SFX_AUDIO_ROOT + "record_start";

    //stop record audio
    public const string SFX_RECORD_STOP = SFX_AUDIO_ROOT + "record_stop";

    //store goods magic spell
    public const string SFX_MAGIC_SPELL = SFX_AUDIO_ROOT + "Magic_Spell";

    //background music
    public const string HOME_BGM = AUDIO_ROOT + "home bgm";

    //magic wand audio
    public const string MAGIC_WAND = SFX_AUDIO_ROOT + "MagicWand";

    public const string AUDIO_BUTTON_CAMERA = SFX_AUDIO_ROOT + "button_camera";

    /// <summary>
    /// Shared pool for GetRandomVOselfie and GetRandomVOedit. The edit variant draws only from
    /// positions 0, 2 and 5.
    /// </summary>
    private static string[] commonVOs = new string[] { "1 - I love it", "2 - humm. it's very comfortable",
                             "3 - big surprise", "4 - hhhh it's funny", "5 - cool stuff on you",
                             "6 - very nice", "7 - let us party", "8 - It fits you perfectly" };

    /// <summary>
    /// GetOpenMouthFilterVoice looks this up by zero-based index, so valid indices are 0–9. An
    /// empty slot means that index has no voice, and the method returns an empty path for it.
    /// </summary>
    private static string[] openMouthFilterVOs = new string[] { "1-1 balloon", "2-1 rainbow hats", "3-1big surprise",
                                    "4-1 rainy day", "5-1 colorful candy rain", "6-1 rainbow party time", string.Empty,
                                     "8-1 come on cheerleader", "9-1 look out for the ball", string.Empty};

    /// <summary>
    /// Indexed the same way as openMouthFilterVOs, also with 10 slots. A given index can have a
    /// voice in one table and none in the other.
    /// </summary>
    private static string[] closeMouthFilterVOs = new string[] { "1-2 unexpected", "2-2 sunflower garden", string.Empty, string.Empty,
                                    "5-2 it is delicious", string.Empty, string.Empty, "8-2 huhhuh", string.Empty, "10-2 butterflies"};

    /// <summary>
    /// Used only by GetRandomBGM, which picks any of these 18 names with equal chance.
    /// </summary>
    private static string[] bgms = new string[] { "Chasing the Dolphins on the Sea", "feeling-fantasdtic", "funny_sunny_day",
                            "Happy Day", "Happy Faces", "Happy Ukulele Advert Loop", "happy-whistle", "holiday-on-the-sea",
                            "in-the-garden-of-eden", "LATIN SUMMER", "puddle-splash", "Summer Games", "Summer Party",
                            "Summer Ukulele Tune", "summer-fun", "Sunny Day", "sweet-ukulele", "Upbeat Ukulele" };

    /// <summary>
    /// GetBGM indexes this directly. With 10 entries, an index outside 0–9 throws
    /// IndexOutOfRangeException.
    /// </summary>
    private static string[] bgms2 = new string[] {"1 Summer Party", "2 Sunny Day", "3 LATIN SUMMER", "4 cocktail-beach",
                            "5 feeling-fantasdtic", "6 as-cool-as","7 catchy-comedy-jazz", "8 not-just-a-business","9 Teenage", "10 home-to-carolina"};

    /// <summary>
    /// Call counters for the two random voice-over helpers. They only grow and are shared by all
    /// callers for the life of the process, so voices fall on calls 1, 5, 9… counted since startup,
    /// not per scene.
    /// </summary>
    private static int selfieVoCount = 0;
    private static int editVoCount = 0;
    private static int currentEditVo = 0;

    private const string COMIC_VOICOVER_ROOT = VOICEOVER_AUDIO_ROOT + "Comics/";
    //background music
    public static string BGM_HOME = "peaceful_roads";

    /// <summary>
    /// streamingAssetsPath is resolved at class initialization. GetAudioStreamingPath builds its
    /// file paths under this folder.
    /// </summary>
    public static string AUDIO_STREAMING_ROOT = Application.streamingAssetsPath + "/Audio/FilterBGM/";

    #endregion audio
    #region texture

    public static string TEX_KEY_PHOTO = "Photo";
    public static string TEX_KEY_PHOTO_WITH_STICKER = "PhotoWithSticker";

    public static string TEX_KEY_LONG_COMIC = "comic";

    /// <summary>
    /// GetTextureName creates this folder on demand.
    /// </summary>
    public static string TEXTURE_CACHED_ROOT = CACHED_ROOT + "/textures/";

    public static string MATERIAL_ROOT = "Shaders/_FilterMat/";

    public static string DECORATE_MATERIAL_ROOT = "Materials/_DecorateMat/";

    public static string BLEND_ROOT = "Textures/Blends/";

    public static string FILTER_PARTICLE_ROOT = "Prefabs/_Particle/";

    #endregion texture

    #region decorate

    public static string SPINE_ANIMATION_NAME = "animation";

    public static string DECORATE_SPINE_ROOT = "FilterSetAnim/";

    public static string DECORATE_TEX_ROOT = "Textures/decorates/";

    public static string NOSE_PART = "NosePart";

    public static string CROWN_PART = "CrownPart";

    public static string EYE_GLASSES_PART = "EyeGlassesPart";

    public static string EYE_SHADOW_PART = "EyeShadowPart";

    public static string LIPS_PART = "LipsPart";

    public static string CHEEK_PART = "CheekPart";

    public static string WREATH_PART = "WreathPart";

    public static string CAT_EAR_PART = "CatEarPart";

    public static string DEER_HORN_PART = "DeerHornPart";

    public static string SLOP_HAT_PART = "SlopHatPart";

    public static string HAIR_PART = "HairPart";

    public static int PART_DEPTH = 5;
    #endregion decorate

    public static string STICKER_TEX_ROOT = "Stickers/";
    public static string STICKER_DATA_FILE = "StickerData";

    public static string FILTER_DATA_FILE = "FilterData";

    public static string PREFAB_ROOT = "Prefabs/";

    /// <summary>
    /// For example, GetWindowPrefab(ALERT_WINDOW_NAME) gives "Prefabs/UIElement/AlertPanel".
    /// </summary>
    public static string GetWindowPrefab(string name)
    {
        return PathCombine(POPUP_WINDOW_PREFAB_ROOT, name);
    }

    public static string GetStoryData(string path)
    {
        return PathCombine(STORY_DATA_ROOT, path);
    }
    public static string GetStoryTexPath(string storyName, string imgName)
    {
        return PathCombine(STORY_TEXTURE_ROOT, imgName);
    }

    /// <summary>
    /// The integer overload of Random.Range excludes its upper bound, so index runs from 0 to
    /// Length-1. A possible result is "Audios/FilterBGM/Happy Day".
    /// </summary>
    public static string GetRandomBGM()
    {
        int index = UnityEngine.Random.Range(0, bgms.Length);
        return FILTER_AUDIO_ROOT + bgms[index];
    }

    /// <summary>
    /// Returns a common voice-over path only when the call counter is a multiple of 4. So the 1st,
    /// 5th, 9th… calls pick one of the eight commonVOs at random, and all other calls return an
    /// empty string, meaning nothing to play. The counter is incremented after the check in both
    /// cases.
    /// </summary>
    public static string GetRandomVOselfie()
    {
        // Identity mapping over all eight commonVOs entries, so each has a one-in-eight chance.
        int[] indices = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
        string vo = string.Empty;
        if (selfieVoCount % 4 == 0)
        {
            int index = UnityEngine.Random.Range(0, indices.Length);
            vo = commonVOs[indices[index]];
        }
        else
        {
            vo = string.Empty;
        }
        selfieVoCount++;
        // The literal prefix equals VOICEOVER_AUDIO_ROOT plus "Common/".
        return string.IsNullOrEmpty(vo) ? string.Empty : (@"Audios/VoiceOver/Common/" + vo);
    }

    public static string GetBGM(int index)
    {
        return FILTER_AUDIO_ROOT + bgms2[index];
    }

    /// <summary>
    /// An empty slot returns an empty string rather than a bare folder path. An index outside 0–9
    /// throws.
    /// </summary>
    public static string GetOpenMouthFilterVoice(int index)
    {
        string vo = openMouthFilterVOs[index];
        return string.IsNullOrEmpty(vo) ? string.Empty : (@"Audios/VoiceOver/Filter/" + vo);
    }

    /// <summary>
    /// Mirrors GetOpenMouthFilterVoice for the closing-mouth table. For example, index 2 has a
    /// voice when opening but returns empty here.
    /// </summary>
    public static string GetCloseMouthFilterVoice(int index)
    {
        string vo = closeMouthFilterVOs[index];
        return string.IsNullOrEmpty(vo) ? string.Empty : (@"Audios/VoiceOver/Filter/" + vo);
    }

    /// <summary>
    /// Uses the same one-in-four rationing as GetRandomVOselfie but keeps its own counter, so
    /// selfie calls and edit calls don't shift each other. The pick is limited to commonVOs entries
    /// 0, 2 and 5, each with a one-in-three chance.
    /// </summary>
    public static string GetRandomVOedit()
    {
        int[] indices = new int[] { 0, 2, 5 };
        string vo = string.Empty;
        if (editVoCount % 4 == 0)
        {
            int index = UnityEngine.Random.Range(0, indices.Length);
            vo = commonVOs[indices[index]];
        }
        else
        {
            vo = string.Empty;
        }
        editVoCount++;
        return string.IsNullOrEmpty(vo) ? string.Empty : (@"Audios/VoiceOver/Common/" + vo);
    }

    /// <summary>
    /// The name is appended with no separator or extension handling, so "abc" becomes
    /// "Audios/VoiceOver/Comics/comic_abc".
    /// </summary>
    public static string GetComicVoiceOver(string comicName)
    {
        return COMIC_VOICOVER_ROOT + "comic_" + comicName;
    }

    /// <summary>
    /// Replace strips every ".mp3" in the combined path, not only a trailing one. For example,
    /// "rain.mp3" becomes "Audios/FilterBGM/rain".
    /// </summary>
    public static string GetFilterAudioPath(string audioName)
    {
        return PathCombine(FILTER_AUDIO_ROOT, audioName).Replace(".mp3", string.Empty);
    }

    /// <summary>
    /// Same join-and-strip as GetFilterAudioPath, but under SFX_AUDIO_ROOT.
    /// </summary>
    public static string GetSFXAudioPath(string audioName)
    {
        return PathCombine(SFX_AUDIO_ROOT, audioName).Replace(".mp3", string.Empty);
    }

    public static string GetVoiceOverAudioPath(string audioName)
    {
        return PathCombine(VOICEOVER_AUDIO_ROOT, audioName).Replace(".mp3", string.Empty);
    }

    /// <summary>
    /// Unlike the three helpers above, this one appends ".mp3" instead of removing it, giving a
    /// full file path under streamingAssetsPath. A name that already ends in ".mp3" gets the
    /// extension twice.
    /// </summary>
    public static string GetAudioStreamingPath(string name)
    {
        string path = PathCombine(AUDIO_STREAMING_ROOT, name) + ".mp3";

        Log.d("Stream Audio:" + path);
        return path;
    }

    /// <summary>
    /// Makes sure the cache folder exists before returning. Each call produces a fresh name, so key
    /// "Photo" gives "Photo__", then a new GUID, then ".png", and repeated saves with the same key
    /// never overwrite each other. Nothing here deletes old files.
    /// </summary>
    public static string GetTextureName(string key)
    {
        if (!Directory.Exists(TEXTURE_CACHED_ROOT))
        {
            Directory.CreateDirectory(TEXTURE_CACHED_ROOT);
        }
        return PathCombine(TEXTURE_CACHED_ROOT, key + "__" + System.Guid.NewGuid() + ".png");
    }

    public static string GetMaterialPath(string matName)
    {
        return PathCombine(MATERIAL_ROOT, matName);
    }

    public static string GetDecorateMatPath(string matName)
    {
        return PathCombine(DECORATE_MATERIAL_ROOT, matName);
    }

    public static string GetBlendTex(string texName)
    {
        return PathCombine(BLEND_ROOT, texName);
    }

    public static string GetParticleName(string goName)
    {
        return PathCombine(FILTER_PARTICLE_ROOT, goName);
    }

    /// <summary>
    /// The two names are joined with '/', so ("crown", CROWN_PART) gives
    /// "Textures/decorates/crown/CrownPart".
    /// </summary>
    public static string GetDecorateTexPath(string resName, string partName)
    {
        return PathCombine(DECORATE_TEX_ROOT, resName + "/" + partName);
    }

    /// <summary>
    /// Uses the same two-level join as GetDecorateTexPath, but under DECORATE_SPINE_ROOT.
    /// </summary>
    public static string GetDecorateSpineData(string spineName, string assetName)
    {
        return PathCombine(DECORATE_SPINE_ROOT, spineName + "/" + assetName);
    }

    public static string GetStickerPath(string stickerName)
    {
        return PathCombine(STICKER_TEX_ROOT, stickerName);
    }

    public static string GetPrefabPath(string prefabName)
    {
        return PathCombine(PREFAB_ROOT, prefabName);
    }
    /// <summary>
    /// Every path helper funnels through here. Nulls become empty strings so Path.Combine doesn't
    /// throw ArgumentNullException. An empty first part returns the second part unchanged, and a
    /// rooted second part replaces the first entirely.
    /// </summary>
    private static string PathCombine(string a, string b)
    {
        a = a ?? string.Empty;
        b = b ?? string.Empty;
        return Path.Combine(a, b);
    }

    /// <summary>
    /// Recursively lists every file under root, one path per line. The root's own files come first,
    /// then each subdirectory depth-first. A missing root yields an empty string.
    /// </summary>
    public static string PrintDir(string root)
    {
        string s = string.Empty;
        if (Directory.Exists(root))
        {
            string[] sFiles = Directory.GetFiles(root);
            string[] sDirs = Directory.GetDirectories(root);
            foreach (string f in sFiles)
            {
                s += f + "\n";
            }
            foreach (string d in sDirs)
            {
                s += PrintDir(d);
            }
        }
        return s;
    }

    #region Camera Video
    public static int VIDEO_WIDTH = 480;

    public static int VIDEO_HEIGHT = 960;
    public static int VIDEO_FRAME_RATE = 30;
    public static int VIDEO_BITRATE = 3000;

    public static string VIDEO_PATH = Application.persistentDataPath + "/videos/";
    public static string VIDEO_NAME = "pm_";

    public const float RECORD_DURATION = 15;

    /// <summary>
    /// Runs once, after all static field initializers and before the first use of any non-const
    /// member. Const fields such as RECORD_DURATION can be read without triggering it. It replaces
    /// the 480x960 defaults with the screen size and sets VIDEO_PATH to the bare persistent data
    /// path.
    /// </summary>
    static GameConfig()
    {
        VIDEO_WIDTH = Screen.width;
        VIDEO_HEIGHT = Screen.height;

        // If either side is outside 128–1920, the size is rescaled to height 1280 with the aspect
        // ratio kept. For example, 1080x2340 fails because 2340 > 1920, so the height becomes 1280
        // and the width becomes 1080*1280/2340 = 590 after integer division. Multiplying before
        // dividing stops the integer ratio from truncating to zero.
        if ((VIDEO_WIDTH < 128) || (VIDEO_HEIGHT < 128) || (VIDEO_WIDTH > 1920) || (VIDEO_HEIGHT > 1920))
        {
            VIDEO_HEIGHT = 1280;
            VIDEO_WIDTH = Screen.width * VIDEO_HEIGHT / Screen.height;
        }
        VIDEO_PATH = Application.persistentDataPath;
    }

    /// <summary>
    /// Creates VIDEO_PATH if needed, then joins a freshly timestamped name. Two calls within the
    /// same millisecond return the same path.
    /// </summary>
    public static string GetVideoFilePath()
    {
        if (!Directory.Exists(VIDEO_PATH))
        {
            Directory.CreateDirectory(VIDEO_PATH);
        }
        return PathCombine(VIDEO_PATH, GetVideoFileName());
    }

    public static string GetVideoFileName()
    {
        // The name is the "pm_" prefix, then day, month, two-digit year, then the 12-hour hour
        // (hh), minutes, seconds and milliseconds, then ".mp4".
        return VIDEO_NAME + System.DateTime.Now.ToString("ddMMyy-hhmmss.fff") + ".mp4";
    }
    #endregion Camera Video

    #region Goods
    /// <summary>
    /// Height kept for an ad banner, recomputed on every read. It is 0 once PluginManager reports
    /// ads removed by purchase; otherwise it is a fixed value chosen by whether the device model
    /// string contains "iPad".
    /// </summary>
    public static float AdAreaHeight
    {
        get
        {
            if (PluginManager.Instance.IsAdRemovedByIAP)
            {
                return 0;
            }
            else
            {
                if (SystemInfo.deviceModel.Contains("iPad"))
                {
                    return 190f;
                }
                else
                {
                    // ipod, nexus 7
                    return 188f;
                }
            }
        }
    }

    private const string IAPID_ALL_AM = "com.example.rainbow_lensselfie.unlockall";
    private const string IAPID_PACK_COMIC_AM = "com.example.rainbow_lensselfie.stories";
    private const string IAPID_PACK_FILTER_AM = "com.example.rainbow_lensselfie.filters";
    private const string IAPID_PACK_DECORATION_AM = "com.example.rainbow_lensselfie.decorations";

    private const string IAPID_PACK_NOADS_AM = "com.example.rainbow_lensselfie.noads";


    private const string IAPID_ALL_GP = "com.example.rainbow_lens_selfie.unlockall";
    private const string IAPID_PACK_COMIC_GP = "com.example.rainbow_lens_selfie.stories";
    private const string IAPID_PACK_FILTER_GP = "com.example.rainbow_lens_selfie.filters";
    private const string IAPID_PACK_DECORATION_GP = "com.example.rainbow_lens_selfie.decorations";
    private const string IAPID_PACK_NOADS_GP = "com.example.rainbow_lens_selfie.noads";

    public const string GOODS_STORE_KEY = "Goods";

    public const string IAP_ITEM_ALL_KEY = "IAPID_ALL";

    public const string IAP_ITEM_COMIC_KEY = "IAPID_COMIC";

    public const string IAP_ITEM_FILTER_KEY = "IAPID_FILTER";

    public const string IAP_ITEM_DECORATION_KEY = "IAPID_DECORATION";

    public const string IAP_ITEM_NOADS_KEY = "IAPID_NOADS";

    /// <summary>
    /// Maps a store key to a product ID, but only on Android. The platform code is read on every
    /// call: the value 32 selects the _GP IDs and any other value selects the _AM IDs.
    /// </summary>
    public static string GetIAPID(string key)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // GetStatic<int> reads the static int field platformCode from the object that
            // AndroidHelper returns.
            var platformCode = AndroidHelper.getIapManagerAndroidObject().GetStatic<int>("platformCode");
            if (platformCode == 32)
            {
                switch (key)
                {
                    case IAP_ITEM_ALL_KEY:
                        {
                            return IAPID_ALL_GP;
                        }
                    case IAP_ITEM_COMIC_KEY:
                        {
                            return IAPID_PACK_COMIC_GP;
                        }
                    case IAP_ITEM_FILTER_KEY:
                        {
                            return IAPID_PACK_FILTER_GP;
                        }
                    case IAP_ITEM_DECORATION_KEY:
                        {
                            return IAPID_PACK_DECORATION_GP;
                        }
                    case IAP_ITEM_NOADS_KEY:
                        {
                            return IAPID_PACK_NOADS_GP;
                        }
                }
            }
            else
            {
                switch (key)
                {
                    case IAP_ITEM_ALL_KEY:
                        {
                            return IAPID_ALL_AM;
                        }
                    case IAP_ITEM_COMIC_KEY:
                        {
                            return IAPID_PACK_COMIC_AM;
                        }
                    case IAP_ITEM_FILTER_KEY:
                        {
                            return IAPID_PACK_FILTER_AM;
                        }
                    case IAP_ITEM_DECORATION_KEY:
                        {
                            return IAPID_PACK_DECORATION_AM;
                        }
                    case IAP_ITEM_NOADS_KEY:
                        {
                            return IAPID_PACK_NOADS_AM;
                        }
                }
            }
        }
        // Reached on non-Android platforms and for any key not listed, since neither switch has a
        // default case.
        return string.Empty;
    }

    #endregion Goods
}
