/*
 * Keeps a capped history of loaded scene names and a per-scene SceneData store, and loads scenes
 * either directly or additively through a coroutine. LoadSceneAsync records the name and hands the
 * coroutine to CoroutineManager. The coroutine locks the screen, holds for a minimum loading time,
 * activates the new scene, unloads the old one and then unlocks. PreviousSceneName reads the same
 * history, and SetSceneData and GetSceneData share one dictionary.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneData
{
  public string BackSceneName;
  public string NextSceneName;
  public string SceneTitle;
  public string SceneContent;
  public ContentType ContentType;

  /// <summary>
  /// Both targets default to the home scene, so a scene with no stored data leads back home.
  /// </summary>
  public SceneData()
  {
    BackSceneName = C.HOME_SCENE_NAME;
    NextSceneName = C.HOME_SCENE_NAME;
    SceneTitle = string.Empty;
    ContentType = ContentType.Texture;
    SceneContent = string.Empty;
  }
}

public class GameMgr : Singleton<GameMgr>
{
  float loadedTime = 0f;

  private Dictionary<string, SceneData> m_SceneDataDic = new Dictionary<string, SceneData>();

  private List<string> m_SceneNames = new List<string>();

  private GameMgr ()
	{
	  Application.targetFrameRate = 60;
	}

  public void LoadScene(string sceneName)
  {
    // The oldest name is dropped before adding only when the list already holds more than ten, so
    // it never grows past eleven entries.
    if (m_SceneNames.Count > 10)
      m_SceneNames.RemoveAt(0);
    m_SceneNames.Add(sceneName);
    SceneManager.LoadScene(sceneName);
  }

  public void LoadSceneAsync(string sceneName, string unloadSceneName, float loadingTime = 0)
  {
    if (m_SceneNames.Count > 10)
      m_SceneNames.RemoveAt(0);
    m_SceneNames.Add(sceneName);
    Singleton<CoroutineManager>.Instance.DoAction(LoadScene(sceneName, unloadSceneName, loadingTime));
  }

  IEnumerator LoadScene(string sceneName, string unloadSceneName, float loadingTime)
  {
    if (string.IsNullOrEmpty(sceneName))
    {
      Log.e("the given scene name is empty or null");
      yield break;
    }
    UGUIUtils.LockScreen();
    loadedTime = 0f;
    var loadSceneOp = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
    loadSceneOp.allowSceneActivation = false;
    // With activation held back, an additive load's progress stops at 0.9, so the loop ends there
    // or once loadedTime exceeds loadingTime.
    while (loadSceneOp.progress < 0.9f && loadedTime <= loadingTime)
    {
      Debug.Log(loadedTime);
      loadedTime += Time.deltaTime;
      yield return null;
    }
    // Pads the wait up to the minimum time: with loadingTime 5 and progress reaching 0.9 after 1.2
    // s, this waits another 3.8 s.
    if (loadedTime < loadingTime)
    {
      yield return new WaitForSeconds(loadingTime - loadedTime);
    }
    loadSceneOp.allowSceneActivation = true;
    yield return loadSceneOp;
    // This runs only after the activated load completes, so the old scene is removed once the new
    // one is in place.
    if (!string.IsNullOrEmpty(unloadSceneName))
    {
      SceneManager.UnloadScene(unloadSceneName);
    }
    yield return Resources.UnloadUnusedAssets();
    UGUIUtils.UnlockScreen();
  }

  public string PreviousSceneName
  {
    get
    {
      // The last entry is the current scene, so the one before it is the previous one; with fewer
      // than two entries it falls back to home.
      if (m_SceneNames != null && m_SceneNames.Count >= 2)
        return m_SceneNames[m_SceneNames.Count - 2];
      return C.HOME_SCENE_NAME;
    }
  }

  public void SetSceneData(string sceneName, SceneData sd)
  {
    if (m_SceneDataDic.ContainsKey(sceneName))
    {
      m_SceneDataDic[sceneName] = sd;
    }
    else
    {
      m_SceneDataDic.Add(sceneName, sd);
    }
  }

  public SceneData GetSceneData(string sceneName)
  {
    if (m_SceneDataDic.ContainsKey(sceneName))
    {
      return m_SceneDataDic[sceneName];
    }
    else
    {
      Log.d("there is no scene data for " + sceneName);
      // A fresh default is returned and not stored, so changes made to it are not kept.
      return new SceneData();
    }
  }
}
