using System;

/// <summary>
/// Creates T once, through its private constructor, on first use.
/// </summary>
public class Singleton<T> where T : class
{
  private static T m_Instance;

  public static T Instance
  {
    get
    {
      if (m_Instance == null)
      {
        m_Instance = (T)Activator.CreateInstance(typeof(T), true);
      }
      return m_Instance;
    }
  }
}
