// A stand-in for the Unity engine, not the engine: a renderer is not rebuilt, so Gizmos keeps each
// line and wire cube it is asked to draw, with the colour and matrix then in force, for the host to
// read back.
using System.Collections.Generic;

namespace UnityEngine
{
  public static class Gizmos
  {
    public class Drawing
    {
      public Vector3 from;
      public Vector3 to;
      public Color color;
      public Matrix4x4 matrix;
    }

    public static Color color;
    public static Matrix4x4 matrix;
    public static List<Drawing> lines = new List<Drawing>();
    // A wire cube's centre is kept in from and its size in to.
    public static List<Drawing> wireCubes = new List<Drawing>();

    public static void DrawLine(Vector3 from, Vector3 to)
    {
      lines.Add(_drawing(from, to));
    }

    public static void DrawWireCube(Vector3 center, Vector3 size)
    {
      wireCubes.Add(_drawing(center, size));
    }

    private static Drawing _drawing(Vector3 from, Vector3 to)
    {
      Drawing drawing = new Drawing();
      drawing.from = from;
      drawing.to = to;
      drawing.color = color;
      drawing.matrix = matrix;
      return drawing;
    }
  }
}
