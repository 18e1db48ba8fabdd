/*
 * Reacts to its view being shown or hidden according to ViewType. Every view except the list loads
 * its content on show, and the edit view clears the control panel's selection on hide.
 */
using UnityEngine;

public class StoryViewBaseScript : UGUIBehaviour
{
  public StoryViewType ViewType;

  public StoryContentScript ContentScript;

  private void OnDestroy()
  {
  }

  // Update is called once per frame
  private void Update()
  {
  }

  public virtual void OnViewShow()
  {
    if (ViewType != StoryViewType.StoryList)
      ContentScript.LoadContent(ViewType, null);
  }

  public virtual void OnViewHide()
  {
    switch (ViewType)
    {
      case StoryViewType.StoryList:
        break;
      case StoryViewType.StoryPreview:
        break;
      case StoryViewType.StoryEdit:
        // The null check lets the edit view hide cleanly when no ControlPanel instance exists.
        if (ControlPanel.Instance != null)
          ControlPanel.Instance.SelectOne(null);
        break;
      case StoryViewType.StoryPlay:
        break;
    }
  }
}
