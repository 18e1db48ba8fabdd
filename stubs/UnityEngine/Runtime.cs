// Stand-in for the Unity engine's runtime services: time, screen, application, preferences,
// logging, input, random numbers, the Java bridge, yield instructions and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
  public static class Time
  {
    public static float time;
    public static float deltaTime;
    public static float unscaledDeltaTime;
  }

  public static class Screen
  {
    public static int width;
    public static int height;
  }

  public enum RuntimePlatform
  {
    LinuxPlayer,
    Android
  }

  public static class Application
  {
    public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
    public static string streamingAssetsPath = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
    public static RuntimePlatform platform;
    public static int targetFrameRate;

    /// <summary>
    /// Only logs the address in this stub; Unity opens it in the device's browser or handler.
    /// </summary>
    public static void OpenURL(string url)
    {
      Debug.Log("OpenURL " + url);
    }
  }

  public static class SystemInfo
  {
    /// <summary>
    /// A fixed value in this stub; Unity reports the running device's model.
    /// </summary>
    public static string deviceModel = "PC";
  }

  /// <summary>
  /// Kept in memory for the run.
  /// </summary>
  public static class PlayerPrefs
  {
    static Dictionary<string, object> s_Values = new Dictionary<string, object>();

    public static int GetInt(string key, int defaultValue = 0)
    {
      return s_Values.ContainsKey(key) ? (int)s_Values[key] : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
      s_Values[key] = value;
    }

    public static string GetString(string key, string defaultValue = "")
    {
      return s_Values.ContainsKey(key) ? (string)s_Values[key] : defaultValue;
    }

    public static void SetString(string key, string value)
    {
      s_Values[key] = value;
    }

    public static void DeleteAll()
    {
      s_Values.Clear();
    }
  }

  public static class Debug
  {
    public static void Log(object message)
    {
      Console.WriteLine(message);
    }

    public static void LogError(object message)
    {
      Console.WriteLine("Error: " + message);
    }
  }

  public static class Input
  {
    public static int touchCount;
  }

  public static class Random
  {
    static System.Random s_Random = new System.Random();

    /// <summary>
    /// The upper bound is excluded.
    /// </summary>
    public static int Range(int min, int max)
    {
      return s_Random.Next(min, max);
    }
  }

  /// <summary>
  /// Java's static fields, as a test sets them; an unset field gives default(T).
  /// </summary>
  public class AndroidJavaClass
  {
    internal static Dictionary<string, object> s_Statics = new Dictionary<string, object>();
    string m_ClassName;

    public AndroidJavaClass(string className)
    {
      m_ClassName = className;
    }

    public T GetStatic<T>(string fieldName)
    {
      object value;
      return s_Statics.TryGetValue(m_ClassName + "." + fieldName, out value) ? (T)value : default(T);
    }

    public void SetStatic<T>(string fieldName, T value)
    {
      s_Statics[m_ClassName + "." + fieldName] = value;
    }
  }

  public class WaitForSeconds
  {
    internal float m_Seconds;

    public WaitForSeconds(float seconds)
    {
      m_Seconds = seconds;
    }
  }

  public class AsyncOperation
  {
    public float progress;
    public bool allowSceneActivation = true;
    public bool isDone;
  }

  public static class Resources
  {
    /// <summary>
    /// Prefabs that the host registers under their Resources path.
    /// </summary>
    public static Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

    /// <summary>
    /// Reads the file at path, with any extension, under the Resources folder beside the program.
    /// </summary>
    public static T Load<T>(string path) where T : Object
    {
      if (typeof(T) == typeof(GameObject))
      {
        GameObject prefab;
        Prefabs.TryGetValue(path, out prefab);
        return prefab as T;
      }
      var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
      var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
      if (file == null)
      {
        return null;
      }
      // A new asset is made on each call in this stub, unlike Unity, which returns the same loaded
      // object for the same path.
      var asset = (T)Activator.CreateInstance(typeof(T));
      asset.name = path;
      if (asset is TextAsset)
      {
        (asset as TextAsset).text = File.ReadAllText(file);
      }
      return asset;
    }

    /// <summary>
    /// Does nothing in this stub; Unity frees the asset's loaded data.
    /// </summary>
    public static void UnloadAsset(Object asset)
    {
    }

    /// <summary>
    /// Done at once in this stub; Unity's unload runs over later frames.
    /// </summary>
    public static AsyncOperation UnloadUnusedAssets()
    {
      return new AsyncOperation { progress = 1, isDone = true };
    }
  }
}
