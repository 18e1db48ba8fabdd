// Stand-in for the Spine runtime's UI renderer: nothing is drawn; the animation state keeps the
// animation set on each track.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
  public class AnimationState
  {
    public Dictionary<int, string> Tracks = new Dictionary<int, string>();

    public void SetAnimation(int trackIndex, string animationName, bool loop)
    {
      Tracks[trackIndex] = animationName;
    }
  }
}

namespace Spine.Unity
{
  public class SkeletonGraphic : Component
  {
    public AnimationState AnimationState = new AnimationState();
    public Color color;
  }
}
