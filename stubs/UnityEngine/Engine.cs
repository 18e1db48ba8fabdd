// Stand-in for the Unity engine's player loop, driven by the host: each Frame advances Time,
// loads scenes, calls Start and Update on active behaviours and steps coroutines. Also the host's
// side: building scene layouts and prefabs, taps, and listing the loaded scenes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace UnityEngine
{
  public static class Engine
  {
    public const float STEP = 1 / 60f;

    class Routine
    {
      public MonoBehaviour Owner;
      public IEnumerator Body;
      public float WakeTime;
      public AsyncOperation Operation;
    }

    static List<GameObject> s_Objects = new List<GameObject>();
    static HashSet<MonoBehaviour> s_Started = new HashSet<MonoBehaviour>();
    static List<Routine> s_Routines = new List<Routine>();
    // Behaviours whose Awake waits until the layout or prefab being built is whole; null otherwise.
    static List<MonoBehaviour> s_Pending;

    internal static void Add(GameObject root)
    {
      root.m_Scene = SceneManager.Active;
      AddTree(root);
    }

    static void AddTree(GameObject go)
    {
      s_Objects.Add(go);
      foreach (var mb in go.m_Components.OfType<MonoBehaviour>())
      {
        Awake(mb);
      }
      foreach (var child in go.transform.m_Children)
      {
        AddTree(child.gameObject);
      }
    }

    internal static void Awake(MonoBehaviour mb)
    {
      if (mb == null)
      {
        return;
      }
      if (s_Pending != null)
      {
        s_Pending.Add(mb);
      }
      else
      {
        Call(mb, "Awake");
      }
    }

    /// <summary>
    /// Runs a scene's layout, then calls Awake on every behaviour that it made.
    /// </summary>
    internal static void Build(Action layout)
    {
      var pending = s_Pending = new List<MonoBehaviour>();
      if (layout != null)
      {
        layout();
      }
      s_Pending = null;
      pending.ForEach(Awake);
    }

    /// <summary>
    /// Builds a prefab: an asset that is never awake, updated or listed until it is instantiated.
    /// </summary>
    public static GameObject Asset(Func<GameObject> build)
    {
      var count = s_Objects.Count;
      s_Pending = new List<MonoBehaviour>();
      var prefab = build();
      s_Pending = null;
      s_Objects.RemoveRange(count, s_Objects.Count - count);
      return prefab;
    }

    internal static void Destroy(Object obj)
    {
      var go = obj as GameObject;
      if (go == null)
      {
        var c = (Component)obj;
        c.gameObject.m_Components.Remove(c);
        Dispose(c);
        return;
      }
      foreach (var child in go.transform.m_Children.ToArray())
      {
        Destroy(child.gameObject);
      }
      go.transform.SetParent(null);
      go.m_Destroyed = true;
      s_Objects.Remove(go);
      go.m_Components.ForEach(Dispose);
    }

    static void Dispose(Component c)
    {
      c.m_Destroyed = true;
      if (c is MonoBehaviour)
      {
        Call((MonoBehaviour)c, "OnDestroy");
      }
    }

    internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
    {
      var routine = new Routine { Owner = owner, Body = body };
      s_Routines.Add(routine);
      Step(routine);
    }

    static void Step(Routine routine)
    {
      if (!routine.Body.MoveNext())
      {
        s_Routines.Remove(routine);
        return;
      }
      var wait = routine.Body.Current as WaitForSeconds;
      routine.WakeTime = wait == null ? 0 : Time.time + wait.m_Seconds;
      routine.Operation = routine.Body.Current as AsyncOperation;
    }

    static void Call(MonoBehaviour mb, string method)
    {
      for (var type = mb.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
      {
        var m = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (m != null)
        {
          m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, null, null);
          return;
        }
      }
    }

    public static void Frame()
    {
      Time.deltaTime = Time.unscaledDeltaTime = STEP;
      Time.time += STEP;
      SceneManager.Update();
      s_Routines.RemoveAll(r => !r.Owner);
      var routines = s_Routines.ToArray();
      foreach (var go in s_Objects.ToArray())
      {
        foreach (var mb in go.m_Components.OfType<MonoBehaviour>().ToArray())
        {
          if (mb && go.activeInHierarchy && s_Started.Add(mb))
          {
            Call(mb, "Start");
          }
          if (mb && go.activeInHierarchy)
          {
            Call(mb, "Update");
          }
        }
      }
      foreach (var routine in routines)
      {
        if (routine.Owner && s_Routines.Contains(routine) && Time.time >= routine.WakeTime && (routine.Operation == null || routine.Operation.isDone))
        {
          Step(routine);
        }
      }
    }

    public static void Run(float seconds)
    {
      for (var end = Time.time + seconds; Time.time < end;)
      {
        Frame();
      }
    }

    /// <summary>
    /// The live, active object of that name made last.
    /// </summary>
    public static GameObject Find(string name)
    {
      return s_Objects.LastOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    /// <summary>
    /// Taps the button of that name; while the event system is off, taps reach nothing.
    /// </summary>
    public static bool Tap(string name)
    {
      var go = Find(name);
      var button = go == null ? null : go.GetComponent<Button>();
      if (!EventSystem.current.enabled || button == null)
      {
        Console.WriteLine(button == null ? "No button " + name : "Screen locked, " + name + " not tapped");
        return false;
      }
      Console.WriteLine("Tap " + name);
      button.onClick.Invoke();
      return true;
    }

    internal static List<GameObject> Roots(string scene)
    {
      return s_Objects.Where(go => go.transform.parent == null && go.m_Scene == scene).ToList();
    }

    public static void PrintScenes()
    {
      foreach (var scene in SceneManager.Loaded.Concat(new[] { SceneManager.DONT_DESTROY_ON_LOAD }))
      {
        Console.WriteLine("[" + scene + "] " + string.Join(", ", Roots(scene).Select(go => go.name)));
      }
    }

    /// <summary>
    /// Destroys every object and starts the engine over, for the next test.
    /// </summary>
    public static void Reset()
    {
      s_Objects.Where(go => go.transform.parent == null).ToList().ForEach(Destroy);
      s_Started.Clear();
      s_Routines.Clear();
      SceneManager.Reset();
      Resources.Prefabs.Clear();
      PlayerPrefs.DeleteAll();
      AndroidJavaClass.s_Statics.Clear();
      Application.platform = RuntimePlatform.LinuxPlayer;
      Input.touchCount = 0;
      Time.time = 0;
      EventSystem.current.enabled = true;
    }
  }
}
