using UnityEngine.UI;

/// <summary>
/// One story's cover in the story list.
/// </summary>
public class StoryCoverScript : UGUIBehaviour
{
  public Text Title;

  private StoryData m_StoryData;

  public void SetStoryData(StoryData data)
  {
    m_StoryData = data;
    Title.text = m_StoryData.StoryName;
  }
}
