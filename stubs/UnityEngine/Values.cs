// Stand-in for the Unity engine's value types: Vector2, Vector3, Rect and Color.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public static readonly Vector2 zero = new Vector2(0, 0);

    public Vector2(float x, float y)
    {
      this.x = x;
      this.y = y;
    }

    public static Vector2 operator +(Vector2 a, Vector2 b)
    {
      return new Vector2(a.x + b.x, a.y + b.y);
    }

    public static Vector2 operator -(Vector2 a, Vector2 b)
    {
      return new Vector2(a.x - b.x, a.y - b.y);
    }

    public static float Distance(Vector2 a, Vector2 b)
    {
      var d = a - b;
      return (float)Math.Sqrt(d.x * d.x + d.y * d.y);
    }

    public override string ToString()
    {
      return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ")";
    }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public static readonly Vector3 zero = new Vector3(0, 0, 0);
    public static readonly Vector3 one = new Vector3(1, 1, 1);

    public Vector3(float x, float y, float z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
      return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3 operator *(Vector3 a, float d)
    {
      return new Vector3(a.x * d, a.y * d, a.z * d);
    }
  }

  /// <summary>
  /// Holds only a size in this stub; Unity's Rect also has a position and x, y, width and height.
  /// </summary>
  public struct Rect
  {
    public Vector2 size;
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public static readonly Color white = new Color { r = 1, g = 1, b = 1, a = 1 };
  }
}
