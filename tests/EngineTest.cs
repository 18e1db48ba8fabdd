using System.IO;
using System.Reflection;
using ImageAndVideoPicker;
using UnityEngine;
using Xunit;

// The engine stand-in and the singletons are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the engine over with the start's own layouts, and reads what the game prints.
/// </summary>
public abstract class EngineTest
{
  protected StringWriter Output = new StringWriter();

  protected EngineTest()
  {
    Engine.Reset();
    Layouts.Register();
    PermissionPlugin.Deny = false;
    Gallery.PhotoPath = string.Empty;
    System.Console.SetOut(Output);
  }

  /// <summary>
  /// Starts the game as the start does, counting this as the first home visit.
  /// </summary>
  protected void StartHome()
  {
    typeof(HomeSceneScript).GetField("HOME_TIMES", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
    Program.StartHome();
  }

  protected string TakeOutput()
  {
    var text = Output.ToString();
    Output.GetStringBuilder().Clear();
    return text;
  }
}
