using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pages of the current story, loaded for one kind of story view.
/// </summary>
public class StoryContentScript : UGUIBehaviour
{
  public StoryViewType ViewType;

  public List<Texture2D> Pages = new List<Texture2D>();

  public void LoadContent(StoryViewType viewType, Action onLoaded)
  {
    ViewType = viewType;
    Pages.Clear();
    var story = Singleton<StoryManager>.Instance.CurrentStory;
    foreach (var page in story.Pages)
    {
      Pages.Add(Resources.Load<Texture2D>(C.GetStoryTexPath(story.StoryName, page)));
    }
    if (onLoaded != null)
    {
      onLoaded();
    }
  }
}
