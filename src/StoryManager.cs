/*
 * Loads every story's JSON from Resources when the singleton is built and keeps the stories in
 * list order. It also holds the current story, page, view mode and per-page face data. Setting
 * CurrentMode notifies OnModeChanged with the old and new modes before storing the new one.
 * EditStory sets CurrentStory and fires OnEditStory. Face data is keyed by story name and then
 * page index, and the set and clear methods act on CurrentStory.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using LitJson;

public class FaceComicData
{
  public string faceTextureName;
  public Vector2[] landmarkPoints;
}

public class StoryManager : Singleton<StoryManager>
{
  private ViewMode m_CurrentMode;

  private Dictionary<string, Dictionary<int, FaceComicData>> mFaceDic = new Dictionary<string, Dictionary<int, FaceComicData>>();

  private List<StoryData> m_Stories;

  private Dictionary<string, StoryData> mStoryDic = new Dictionary<string, StoryData>();

  private bool m_IsInited;

  private StoryData mCurrentStory;

  public List<StoryAssetInfo> StoryInfos = new List<StoryAssetInfo>();

  public int CurrentPage;

  public string PhotoEditTexureName;

  public UnityAction OnEditStory;

  public UnityAction OnSelectStory;

  public UnityAction<ViewMode, ViewMode> OnModeChanged;

  /// <summary>
  /// Stories load first. The logging defaults are installed before CurrentMode is set, so the
  /// change from None to List is reported through them.
  /// </summary>
  private StoryManager()
  {
    m_CurrentMode = ViewMode.None;
    LoadStories();
    OnModeChanged = (t1, t2) => { Log.d("OnModeChanged not set"); };
    OnEditStory = () => { Log.d("OnPreviewStory not set"); };
    OnSelectStory = () => { Log.d("OnSelectStory not set"); };
    CurrentMode = ViewMode.List;
  }

  public ViewMode CurrentMode
  {
    get { return m_CurrentMode; }
    set
    {
      Log.d(m_CurrentMode + " ---> " + value);
      if (OnModeChanged != null)
        OnModeChanged(m_CurrentMode, value);
      m_CurrentMode = value;
    }
  }

  public FaceComicData GetStoryPageFace(string storyName, int pageInx)
  {
    if(!mFaceDic.ContainsKey(storyName))
    {
      return null;
    }
    if(!mFaceDic[storyName].ContainsKey(pageInx))
    {
      return null;
    }
    return mFaceDic[storyName][pageInx];
  }

  public void SetStoryPageFace(FaceComicData face)
  {
    string storyName = CurrentStory.StoryName;
    // The key is CurrentPage + 1, so page 0 is stored under 1. GetStoryPageFace uses its index
    // unchanged, so callers must pass the same one-based value. CurrentStory must be set before
    // this is called.
    int pageInx = CurrentPage + 1;
    if (!mFaceDic.ContainsKey(storyName))
    {
      mFaceDic.Add(storyName, new Dictionary<int, FaceComicData>());
    }
    mFaceDic[storyName][pageInx] = face;
  }

  public void ClearFaceComicData()
  {
    string storyName = CurrentStory.StoryName;
    if(!mFaceDic.ContainsKey(storyName))
    {
      return;
    }
    // Replaces only this story's page map; other stories keep their faces.
    mFaceDic[storyName] = new Dictionary<int, FaceComicData>();
  }

  public List<StoryData> Stories
  {
    get { return m_Stories; }
  }

  public bool IsInit
  {
    get { return m_IsInited; }
    private set { m_IsInited = value; }
  }

  void LoadStories()
  {
    m_Stories = new List<StoryData>();
    var listData = Resources.Load<TextAsset>(C.STORY_LIST_DATA_PATH);
    StoryInfos = JsonMapper.ToObject<List<StoryAssetInfo>>(listData.text);
    Resources.UnloadAsset(listData);
    for (var i = 0; i < StoryInfos.Count; i++)
    {
      var info = StoryInfos[i];
      string path = C.GetStoryData(info.StoryResPath);
      Log.d(path);
      var storyData = Resources.Load<TextAsset>(path);
      var story = JsonMapper.ToObject<StoryData>(storyData.text);
      // Id and the mStoryDic key are the story's position in the list file, so the third entry
      // gets Id 2 and key "2".
      story.Id = i;
      Log.d(storyData);
      Resources.UnloadAsset(storyData);
      mStoryDic.Add(i.ToString(), story);
      m_Stories.Add(story);
    }
  }

  public StoryData CurrentStory
  {
    get { return mCurrentStory; }
    private set { mCurrentStory = value; }
  }

  public void SelectAStory(string storyName)
  {
    OnSelectStory();
  }

  public void EditStory(string storyName)
  {
    // If no name matches, CurrentStory becomes null and OnEditStory still runs.
    CurrentStory = Stories.Find(t => t.StoryName == storyName);
    if (CurrentStory == null)
      Log.d("Please check,no story named :" + storyName);
    OnEditStory();
  }
}
