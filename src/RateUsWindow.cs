using System;
using UnityEngine.UI;

public class RateUsWindow : PopWindow
{
  public Button OkBtn;

  /// <summary>
  /// Ok closes the window and calls ok; Close closes it and calls cancel. Either may be null.
  /// </summary>
  public void SetOkAction(Action ok, Action cancel)
  {
    OkBtn.RemoveAllAndAddOnClickAction(() => CloseAndRun(ok));
    CloseBtn.RemoveAllAndAddOnClickAction(() => CloseAndRun(cancel));
  }

  private void CloseAndRun(Action action)
  {
    Close();
    if (action != null)
    {
      action();
    }
  }
}
