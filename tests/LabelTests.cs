/*
 * Checks LabelScript on a bare label: a tap locks input, reports the slide direction and slides
 * the label up after a delay, and an idle timer that a touch restarts does the same once the show
 * time passes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LabelTests : EngineTest
{
  LabelScript m_Label;
  bool? m_ToUpSeen;

  public LabelTests()
  {
    // The Button lets Engine.Tap reach the label.
    var go = new GameObject("Label", typeof(RectTransform));
    go.AddComponent<Button>();
    m_Label = go.AddComponent<LabelScript>();
    m_Label.groot_sleep = new GameObject("Sleep");
    m_Label.groot_wave = new GameObject("Wave");
    // Records the direction the label passes to its click handler, so a test can tell whether and
    // how it was called.
    m_Label.SetOnClick(toUp => m_ToUpSeen = toUp);
  }

  [Fact]
  public void ATapLocksTheScreenAndSlidesUpAfterItsDelay()
  {
    m_Label.SetActive(true);
    Assert.Null(m_ToUpSeen);
    // At the tap the event system is turned off and the handler gets false at once, before any
    // movement.
    Engine.Tap("Label");
    Assert.False(EventSystem.current.enabled);
    Assert.False(m_ToUpSeen);
    // At 0.3 seconds the label has not moved; by 0.6 seconds it is up at the ad area height, the
    // wave figure shows and input is back.
    Engine.Run(0.3f);
    Assert.Equal(0, m_Label.rectTransform.anchoredPosition.y);
    Engine.Run(0.3f);
    Assert.Equal(C.AdAreaHeight, m_Label.rectTransform.anchoredPosition.y);
    Assert.True(m_Label.ToUp);
    Assert.True(EventSystem.current.enabled);
    Assert.True(m_Label.groot_wave.activeSelf);
    Assert.False(m_Label.groot_sleep.activeSelf);
  }

  [Fact]
  public void ItHidesAfterShowTimeWithNoTouchAndATouchRestartsTheCount()
  {
    // If the show time were 30, the touch comes at 25, the check at 50 is only 25 seconds after
    // the touch, and the label goes up by 56, 31 seconds after it.
    Engine.Run(C.SHOW_TIME - 5);
    // The touch is held for exactly one frame.
    Input.touchCount = 1;
    Engine.Frame();
    Input.touchCount = 0;
    Engine.Run(C.SHOW_TIME - 5);
    Assert.False(m_Label.ToUp);
    Engine.Run(6);
    Assert.True(m_Label.ToUp);
    Assert.Equal(C.AdAreaHeight, m_Label.rectTransform.anchoredPosition.y);
  }
}
