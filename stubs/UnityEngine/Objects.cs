// Stand-in for the Unity engine's objects: GameObject, its components and Instantiate/Destroy.
// Not Unity: the host (Engine) drives these objects frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
  public class Object
  {
    public virtual string name { get; set; }
    internal bool m_Destroyed;

    public override string ToString()
    {
      return name + " (" + GetType().FullName + ")";
    }

    /// <summary>
    /// A destroyed object tests false, as in Unity.
    /// </summary>
    public static implicit operator bool(Object o)
    {
      return o != null && !o.m_Destroyed;
    }

    /// <summary>
    /// Copies an object with its children and components; fields that point inside the original
    /// point at the copy's own parts, and each event gets a new, empty listener list.
    /// </summary>
    public static T Instantiate<T>(T original) where T : Object
    {
      var source = original as GameObject ?? ((Component)(object)original).gameObject;
      var map = new Dictionary<Object, Object>();
      Collect(source, map);
      foreach (var copy in map.Values)
      {
        Remap(copy, map);
      }
      var root = (GameObject)map[source];
      root.name += "(Clone)";
      root.transform.parent = null;
      Engine.Add(root);
      return (T)map[original];
    }

    static void Collect(GameObject go, Dictionary<Object, Object> map)
    {
      map[go] = (Object)go.MemberwiseClone();
      foreach (var c in go.m_Components)
      {
        map[c] = (Object)c.MemberwiseClone();
      }
      foreach (var child in go.transform.m_Children)
      {
        Collect(child.gameObject, map);
      }
    }

    static void Remap(object copy, Dictionary<Object, Object> map)
    {
      for (var type = copy.GetType(); type != null; type = type.BaseType)
      {
        foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
          var value = f.GetValue(copy);
          if (value is Object && map.ContainsKey((Object)value))
          {
            f.SetValue(copy, map[(Object)value]);
          }
          else if (value is UnityEvent)
          {
            f.SetValue(copy, new UnityEvent());
          }
          else if (value is IList && f.FieldType.IsGenericType)
          {
            var list = (IList)Activator.CreateInstance(value.GetType());
            foreach (var item in (IList)value)
            {
              list.Add(item is Object && map.ContainsKey((Object)item) ? map[(Object)item] : item);
            }
            f.SetValue(copy, list);
          }
        }
      }
    }

    public static void Destroy(Object obj)
    {
      if (obj)
      {
        // Destroys at once and calls OnDestroy now in this stub, unlike Unity, which delays
        // destruction until the end of the frame.
        Engine.Destroy(obj);
      }
    }

    public static void DontDestroyOnLoad(Object obj)
    {
      var go = obj as GameObject ?? ((Component)obj).gameObject;
      // Moves the whole hierarchy's root to the kept scene even for a child, unlike Unity, which
      // only accepts root objects.
      go.transform.root.gameObject.m_Scene = SceneManagement.SceneManager.DONT_DESTROY_ON_LOAD;
    }
  }

  public class GameObject : Object
  {
    internal List<Component> m_Components = new List<Component>();
    internal string m_Scene;
    bool m_Active = true;

    public Transform transform;

    /// <summary>
    /// Built with a RectTransform in place of the Transform when it is among the components.
    /// </summary>
    public GameObject(string name, params Type[] components)
    {
      this.name = name;
      // Only RectTransform among the listed types is used here; Unity adds every listed component.
      transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
      transform.gameObject = this;
      m_Components.Add(transform);
      Engine.Add(this);
    }

    public GameObject gameObject
    {
      get { return this; }
    }

    public bool activeSelf
    {
      get { return m_Active; }
    }

    public bool activeInHierarchy
    {
      get { return m_Active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
    }

    public void SetActive(bool value)
    {
      // Only sets the flag here; Unity also calls OnEnable or OnDisable.
      m_Active = value;
    }

    public T GetComponent<T>() where T : class
    {
      foreach (var c in m_Components)
      {
        if (c is T)
        {
          return c as T;
        }
      }
      return null;
    }

    public T AddComponent<T>() where T : Component, new()
    {
      var c = new T();
      c.gameObject = this;
      m_Components.Add(c);
      // Awake runs here even on an inactive object, whereas Unity waits until the object is first
      // active.
      Engine.Awake(c as MonoBehaviour);
      return c;
    }
  }

  public class Component : Object
  {
    public GameObject gameObject;

    public override string name
    {
      get { return gameObject.name; }
      set { gameObject.name = value; }
    }

    public Transform transform
    {
      get { return gameObject.transform; }
    }

    public T GetComponent<T>() where T : class
    {
      return gameObject.GetComponent<T>();
    }
  }

  public class Transform : Component
  {
    internal List<Transform> m_Children = new List<Transform>();

    /// <summary>
    /// A plain field here: assigning it leaves both parents' child lists unchanged, unlike Unity's
    /// parent property, which reparents.
    /// </summary>
    public Transform parent;
    public Vector3 localPosition;
    public Vector3 localScale = Vector3.one;

    public Transform root
    {
      get { return parent == null ? this : parent.root; }
    }

    public int childCount
    {
      get { return m_Children.Count; }
    }

    public Transform GetChild(int index)
    {
      return m_Children[index];
    }

    public Vector3 position
    {
      // The sum of local positions in this stub, ignoring parents' rotation and scale, which Unity
      // applies.
      get { return parent == null ? localPosition : parent.position + localPosition; }
      set { localPosition = parent == null ? value : value - parent.position; }
    }

    /// <summary>
    /// Keeps the local position, scale and size whatever worldPositionStays says.
    /// </summary>
    public void SetParent(Transform newParent, bool worldPositionStays = true)
    {
      if (parent != null)
      {
        parent.m_Children.Remove(this);
      }
      parent = newParent;
      if (parent != null)
      {
        parent.m_Children.Add(this);
      }
    }

    /// <summary>
    /// Finds a descendant by a path of names such as "a/b"; null when a name is missing.
    /// </summary>
    public Transform Find(string path)
    {
      var found = this;
      foreach (var name in path.Split('/'))
      {
        found = found.m_Children.Find(t => t.name == name);
        if (found == null)
        {
          return null;
        }
      }
      return found;
    }
  }

  public class RectTransform : Transform
  {
    public Vector2 anchoredPosition;
    public Vector2 sizeDelta;
    public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
    public Vector2 anchorMax = new Vector2(0.5f, 0.5f);

    /// <summary>
    /// The parent's size times the anchors' span, plus sizeDelta.
    /// </summary>
    public Rect rect
    {
      get
      {
        var parentRect = parent as RectTransform;
        var parentSize = parentRect == null ? Vector2.zero : parentRect.rect.size;
        var span = anchorMax - anchorMin;
        return new Rect { size = new Vector2(parentSize.x * span.x, parentSize.y * span.y) + sizeDelta };
      }
    }
  }

  public class MonoBehaviour : Component
  {
    public void StartCoroutine(IEnumerator routine)
    {
      Engine.StartCoroutine(this, routine);
    }
  }

  public class Camera : Component
  {
    public float orthographicSize = 5;

    /// <summary>
    /// Maps screen pixels to world units as an orthographic camera does.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 p)
    {
      var unit = orthographicSize * 2 / Screen.height;
      return transform.position + new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
    }
  }

  public class AudioClip : Object
  {
  }

  public class AudioSource : Component
  {
    public AudioClip clip;
    public bool loop;

    public void Play()
    {
      // Plays no audio in this stub; it only logs the clip's name.
      if (clip)
      {
        Debug.Log("Play " + clip.name + (loop ? " (loop)" : string.Empty));
      }
    }
  }

  public class Texture2D : Object
  {
  }

  public class TextAsset : Object
  {
    public string text;
  }
}
