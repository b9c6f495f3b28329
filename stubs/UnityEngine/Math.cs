// A stand-in for the Unity engine, not the engine: the value types and maths the library calls.
using System;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y) { this.x = x; this.y = y; }

    public static Vector2 zero { get { return new Vector2(0F, 0F); } }

    public static implicit operator Vector3(Vector2 vector) { return new Vector3(vector.x, vector.y, 0F); }
    public static implicit operator Vector2(Vector3 vector) { return new Vector2(vector.x, vector.y); }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 zero { get { return new Vector3(0F, 0F, 0F); } }
    public static Vector3 one { get { return new Vector3(1F, 1F, 1F); } }
  }

  /// <summary>
  /// Only the identity rotation, a transform's own, is met here.
  /// </summary>
  public struct Quaternion
  {
  }

  /// <summary>
  /// Keeps what TRS was given, for the host to read back.
  /// </summary>
  public struct Matrix4x4
  {
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 scale;

    public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale)
    {
      Matrix4x4 matrix = new Matrix4x4();
      matrix.position = position;
      matrix.rotation = rotation;
      matrix.scale = scale;
      return matrix;
    }
  }

  public struct Color
  {
    public float r;
    public float g;
    public float b;
    public float a;

    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public static Color green { get { return new Color(0F, 1F, 0F, 1F); } }
    public static Color cyan { get { return new Color(0F, 1F, 1F, 1F); } }
  }

  public static class Mathf
  {
    public const float Deg2Rad = (float)(Math.PI / 180.0);

    public static float Tan(float radians) { return (float)Math.Tan(radians); }
  }

  /// <summary>
  /// deltaTime is set by the host before each frame.
  /// </summary>
  public static class Time
  {
    public static float deltaTime;
  }
}
