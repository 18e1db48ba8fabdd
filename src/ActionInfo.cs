using System;

public enum BAT
{
  ShakeScale
}

/// <summary>
/// One step of a button click: a sound, then a wait, then an action; each may be left out.
/// </summary>
public class ActionInfo
{
  public Action Action;
  public float Delay;
  public string Sound;
  public AudioManager.SoundType SoundType;

  public static ActionInfo GetOne(Action action, float delay, string sound, AudioManager.SoundType soundType)
  {
    return new ActionInfo { Action = action, Delay = delay, Sound = sound, SoundType = soundType };
  }

  /// <summary>
  /// The click sound alone.
  /// </summary>
  public static ActionInfo GetDefault()
  {
    return GetOne(null, 0f, C.BTN_FUNCTION_CLICK, AudioManager.SoundType.SFX);
  }
}
