using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays sounds from Resources, one AudioSource a sound type, kept across scenes.
/// </summary>
public class AudioManager : Singleton<AudioManager>
{
  public enum SoundType
  {
    SFX,
    VoiceOver,
    BackgroundMusic
  }

  private Dictionary<SoundType, AudioSource> m_Sources = new Dictionary<SoundType, AudioSource>();

  /// <summary>
  /// An empty path plays nothing.
  /// </summary>
  public void PlaySound(string path, SoundType type = SoundType.SFX, bool loop = false)
  {
    if (string.IsNullOrEmpty(path))
    {
      return;
    }
    AudioSource source;
    if (!m_Sources.TryGetValue(type, out source) || !source)
    {
      var go = new GameObject("Audio " + type);
      Object.DontDestroyOnLoad(go);
      source = go.AddComponent<AudioSource>();
      m_Sources[type] = source;
    }
    source.clip = Resources.Load<AudioClip>(path);
    source.loop = loop;
    source.Play();
  }
}
