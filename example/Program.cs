using System;
using System.Linq;
using ImageAndVideoPicker;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

/// <summary>
/// The start: does Unity's part. Loads the launch scene and runs frames until the home screen is
/// up; then each line typed names a button to tap, after which five seconds of frames run and the
/// loaded scenes are printed. The optional arguments: the photo that the gallery hands back, and
/// --deny for a permission dialog that denies.
/// </summary>
public static class Program
{
  public static void Main(string[] args)
  {
    var photo = args.Where(a => a != "--deny").ToArray();
    PermissionPlugin.Deny = photo.Length < args.Length;
    Gallery.PhotoPath = photo.Length > 0 ? photo[0] : string.Empty;
    Layouts.Register();
    StartHome();
    Engine.PrintScenes();
    Console.WriteLine("Type a button to tap: RateUs, Store, PrivacyPolicy, Logo, Selfie, Video, Album, Comic, Ok, Close");
    string line;
    while ((line = Console.ReadLine()) != null)
    {
      Engine.Tap(line.Trim());
      Engine.Run(5);
      Engine.PrintScenes();
    }
  }

  /// <summary>
  /// Loads the launch scene and runs frames until the home screen is up and takes taps, for a
  /// minute at most.
  /// </summary>
  public static void StartHome()
  {
    SceneManager.LoadScene(C.LAUNCH_SCENE_NAME);
    var end = Time.time + 60;
    while ((!SceneManager.Loaded.Contains(C.HOME_SCENE_NAME) || !EventSystem.current.enabled) && Time.time < end)
    {
      Engine.Frame();
    }
  }
}
