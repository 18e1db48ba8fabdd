using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lays story covers out in a grid whose cell width follows the panel width and whose height
/// follows itemRatio.
/// </summary>
public class StoryListScript : UGUIBehaviour
{
  private static float itemRatio = 0.66f; //width/height

  private GridLayoutGroup gridGroup;

  private int itemCount;


  public GameObject StoryItemPrefab;


  // Use this for initialization
  private void Start()
  {
    // Waits while Stories and StoryInfos still differ in count (the stories are still loading),
    // then builds one cover per story.
    Singleton<CoroutineManager>.Instance.DoAction(CoroutineRunner.WaitBeforeAction(
      () => Singleton<StoryManager>.Instance.Stories.Count != Singleton<StoryManager>.Instance.StoryInfos.Count,
      () =>
      {
        itemCount = Singleton<StoryManager>.Instance.Stories.Count;
        gridGroup = GetComponent<GridLayoutGroup>();
        for (var i = 0; i < itemCount; i++)
        {
          var storyData = Singleton<StoryManager>.Instance.Stories[i];
          var storyItem = UGUIUtils.Add<StoryCoverScript>(StoryItemPrefab, transform);
          storyItem.SetStoryData(storyData);
          storyItem.rectTransform.anchoredPosition = Vector2.zero;
        }

        Relayout();
      }));
  }

  // Update is called once per frame
  private void Update()
  {
    Relayout();
  }

  private void Relayout()
  {
    if (gridGroup != null)
    {
      // Two columns with spacing 10 in a 410-wide panel give cells 200 wide; at ratio 0.66 they
      // are about 303 tall.
      var cellWidth = (rectTransform.rect.size.x - gridGroup.spacing.x) / gridGroup.constraintCount;
      var cellHeight = cellWidth / itemRatio;

      var cellSize = new Vector2(cellWidth, cellHeight);
      // Changes under 5 units are ignored, so the per-frame call does not rewrite the grid or the
      // height on every frame.
      if (Vector2.Distance(gridGroup.cellSize, cellSize) > 5.0f)
      {
        gridGroup.cellSize = cellSize;
        // A partial last row counts as a whole row; the extra 0.15 row adds some slack at the
        // bottom.
        var listHeight = ((itemCount + gridGroup.constraintCount - 1) / gridGroup.constraintCount + .15f) * (cellHeight + gridGroup.spacing.y);
        rectTransform.sizeDelta = new Vector2(0, listHeight);
        Log.d(" cell size:" + gridGroup.cellSize + "\nscreen size:" + Screen.width + " " + Screen.height);
      }
    }
  }
}
