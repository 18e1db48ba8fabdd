// Stand-in for Unity's scene manager. Scenes are not files here: the host hands in a layout (code
// that builds the scene's objects) for each scene name; a name with no layout loads an empty scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
  public enum LoadSceneMode
  {
    Single,
    Additive
  }

  public static class SceneManager
  {
    internal const string DONT_DESTROY_ON_LOAD = "DontDestroyOnLoad";

    public static Dictionary<string, Action> Layouts = new Dictionary<string, Action>();

    /// <summary>
    /// The loaded scenes, the one loaded last at the end; new objects belong to it.
    /// </summary>
    public static List<string> Loaded = new List<string>();

    static string s_Single;
    static List<KeyValuePair<string, AsyncOperation>> s_Additive = new List<KeyValuePair<string, AsyncOperation>>();

    internal static string Active
    {
      get { return Loaded.LastOrDefault(); }
    }

    /// <summary>
    /// Loads on the next frame; every other scene's objects go, except DontDestroyOnLoad ones.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
      s_Single = sceneName;
    }

    /// <summary>
    /// Holds at progress 0.9 while allowSceneActivation is false, then loads the scene additively.
    /// </summary>
    public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
    {
      var op = new AsyncOperation();
      s_Additive.Add(new KeyValuePair<string, AsyncOperation>(sceneName, op));
      return op;
    }

    public static void UnloadScene(string sceneName)
    {
      Debug.Log("Unload scene " + sceneName);
      Loaded.Remove(sceneName);
      Engine.Roots(sceneName).ForEach(Object.Destroy);
    }

    internal static void Update()
    {
      if (s_Single != null)
      {
        Loaded.ToList().ForEach(UnloadScene);
        Load(s_Single);
        s_Single = null;
      }
      foreach (var pair in s_Additive.ToArray())
      {
        pair.Value.progress = 0.9f;
        if (pair.Value.allowSceneActivation)
        {
          s_Additive.Remove(pair);
          Load(pair.Key);
          pair.Value.progress = 1;
          pair.Value.isDone = true;
        }
      }
    }

    internal static void Reset()
    {
      Layouts.Clear();
      Loaded.Clear();
      s_Single = null;
      s_Additive.Clear();
    }

    static void Load(string sceneName)
    {
      Debug.Log("Load scene " + sceneName);
      Loaded.Add(sceneName);
      Action layout;
      Layouts.TryGetValue(sceneName, out layout);
      Engine.Build(layout);
    }
  }
}
