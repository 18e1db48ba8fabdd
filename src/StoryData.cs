using System.Collections.Generic;

public class StoryData
{
  public string StoryName;
  public int Id;
  /// <summary>
  /// The page images' names, under C.STORY_TEXTURE_ROOT.
  /// </summary>
  public List<string> Pages;
}
