/// <summary>
/// The views that StoryContentScript.LoadContent can load a story's pages for.
/// </summary>
public enum StoryViewType
{
  StoryList,
  StoryPreview,
  StoryEdit,
  StoryPlay
}
