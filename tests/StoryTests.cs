/*
 * Checks StoryManager's shared instance: the stories it loads and their ids, choosing a story to
 * edit, where page faces are stored, mode change events, and how story views load pages or clear
 * the selection.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoryTests : EngineTest
{
  // Read after the base constructor has set the screen that the configuration reads.
  StoryManager m_Stories
  {
    get { return Singleton<StoryManager>.Instance; }
  }

  [Fact]
  public void BothStoriesLoadWithTheirPositionAsId()
  {
    // Ids follow each story's position in the list.
    Assert.Equal(new[] { "Sunny Garden", "Rainy Day" }, m_Stories.Stories.Select(s => s.StoryName));
    Assert.Equal(new[] { 0, 1 }, m_Stories.Stories.Select(s => s.Id));
    Assert.Equal(new[] { "RainyDay_1", "RainyDay_2" }, m_Stories.Stories[1].Pages);
  }

  [Fact]
  public void EditStorySetsTheCurrentStoryOrNullAndAlwaysCallsOnEditStory()
  {
    var calls = 0;
    // The handler runs for an unknown name too, so two calls give a count of 2, while the unknown
    // name leaves no current story.
    m_Stories.OnEditStory = () => calls++;
    m_Stories.EditStory("Rainy Day");
    Assert.Equal(1, m_Stories.CurrentStory.Id);
    m_Stories.EditStory("No such story");
    Assert.Null(m_Stories.CurrentStory);
    Assert.Equal(2, calls);
  }

  [Fact]
  public void FacesAreStoredUnderTheNextPageUntilCleared()
  {
    m_Stories.EditStory("Sunny Garden");
    // A face set while on page 0 is read back under page 1, not page 0.
    m_Stories.CurrentPage = 0;
    var face = new FaceComicData();
    m_Stories.SetStoryPageFace(face);
    Assert.Null(m_Stories.GetStoryPageFace("Sunny Garden", 0));
    Assert.Same(face, m_Stories.GetStoryPageFace("Sunny Garden", 1));
    m_Stories.ClearFaceComicData();
    Assert.Null(m_Stories.GetStoryPageFace("Sunny Garden", 1));
  }

  [Fact]
  public void ModeChangesAreAnnouncedBeforeTheyHappen()
  {
    var seen = new List<string>();
    // The handler records the old and new mode and the mode current while it runs.
    m_Stories.OnModeChanged = (from, to) => seen.Add(from + ">" + to + " while " + m_Stories.CurrentMode);
    m_Stories.CurrentMode = ViewMode.None;
    m_Stories.CurrentMode = ViewMode.List;
    // The first event shows List as the starting mode, and in both events the old mode is still
    // current when the handler runs.
    Assert.Equal(new[] { "List>None while List", "None>List while None" }, seen);
  }

  [Fact]
  public void ViewsLoadPagesWhenShownExceptTheListAndTheEditViewClearsTheSelection()
  {
    m_Stories.EditStory("Rainy Day");
    var view = new GameObject("View", typeof(RectTransform));
    var content = view.AddComponent<StoryContentScript>();
    var viewScript = view.AddComponent<StoryViewBaseScript>();
    viewScript.ContentScript = content;
    // With its starting view type, showing the view loads no pages.
    viewScript.OnViewShow();
    Assert.Empty(content.Pages);

    viewScript.ViewType = StoryViewType.StoryPreview;
    viewScript.OnViewShow();
    // Preview loads each page from the Stories path, and the Resources stub names each asset by
    // that path.
    Assert.Equal(new[] { "Stories/RainyDay_1", "Stories/RainyDay_2" }, content.Pages.Select(p => p.name));

    // Hiding the edit view clears the panel's selected object.
    var panel = new GameObject("ControlPanel", typeof(RectTransform)).AddComponent<ControlPanel>();
    panel.SelectOne(view);
    viewScript.ViewType = StoryViewType.StoryEdit;
    viewScript.OnViewHide();
    Assert.Null(panel.Selected);
  }
}
