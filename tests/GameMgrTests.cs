/*
 * Checks GameMgr's scene history and per-scene data on a manager made by reflection, so nothing
 * carries over from the shared instance used elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;

public class GameMgrTests : EngineTest
{
  // A new manager, with no history and no scene data.
  GameMgr m_Mgr = (GameMgr)Activator.CreateInstance(typeof(GameMgr), true);

  [Fact]
  public void HistoryKeepsElevenNamesAndGivesTheSecondToLast()
  {
    m_Mgr.LoadScene("Scene0");
    // With only one name in the history, the previous scene falls back to the home scene.
    Assert.Equal(C.HOME_SCENE_NAME, m_Mgr.PreviousSceneName);
    for (var i = 1; i < 15; i++)
    {
      m_Mgr.LoadScene("Scene" + i);
    }
    // After Scene0 to Scene14, fifteen names, only the last eleven stay, Scene4 to Scene14, so the
    // second to last is Scene13.
    var names = (List<string>)typeof(GameMgr).GetField("m_SceneNames", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Mgr);
    Assert.Equal(11, names.Count);
    Assert.Equal("Scene4", names[0]);
    Assert.Equal("Scene13", m_Mgr.PreviousSceneName);
  }

  [Fact]
  public void SceneDataIsSetReplacedOrFreshForAnUnknownScene()
  {
    // An unknown scene gives a fresh SceneData that points back to home, and a different one on
    // each call.
    var unknown = m_Mgr.GetSceneData(C.PHOTO_EDIT_SCENE);
    Assert.Equal(C.HOME_SCENE_NAME, unknown.BackSceneName);
    Assert.NotSame(unknown, m_Mgr.GetSceneData(C.PHOTO_EDIT_SCENE));
    m_Mgr.SetSceneData(C.PHOTO_EDIT_SCENE, new SceneData());
    var second = new SceneData { SceneContent = "photo.png" };
    m_Mgr.SetSceneData(C.PHOTO_EDIT_SCENE, second);
    Assert.Same(second, m_Mgr.GetSceneData(C.PHOTO_EDIT_SCENE));
  }
}
