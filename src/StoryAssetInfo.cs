/// <summary>
/// One entry of the story list file: where the story's own file is, under C.STORY_DATA_ROOT.
/// </summary>
public class StoryAssetInfo
{
  public string StoryResPath;
}
