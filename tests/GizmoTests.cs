/*
 * Drives the two gizmo components by sending them engine messages, then checks what was recorded
 * in Gizmos.lines and Gizmos.wireCubes, whose entries hold endpoints, colour and matrix. xUnit
 * runs the constructor before each test, clearing those records and setting a known colour and
 * matrix. After each draw, _assertGizmosRestored checks that the component put the Gizmos colour
 * and matrix back as they were.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

using Xunit;

namespace FenleVo.SeltetraUnity.Tests
{
  public class GizmoTests
  {
    private static readonly Color _colourBefore = new Color(0.5F, 0.5F, 0.5F, 1F);
    /// <summary>
    /// The translation to (9,9,9) differs from every object position used, so a component that left
    /// its own matrix set fails the restore check.
    /// </summary>
    private static readonly Matrix4x4 _matrixBefore = Matrix4x4.TRS(new Vector3(9F, 9F, 9F), new Quaternion(), Vector3.one);

    public GizmoTests()
    {
      Gizmos.lines.Clear();
      Gizmos.wireCubes.Clear();
      Gizmos.color = _colourBefore;
      Gizmos.matrix = _matrixBefore;
    }

    private static void _assertGizmosRestored()
    {
      Assert.Equal(_colourBefore, Gizmos.color);
      Assert.Equal(_matrixBefore, Gizmos.matrix);
    }

    [Fact]
    public void gridLinesDrawElevenColumnsAndElevenRowsFromTheObject()
    {
      GameObject gameObject = new GameObject("grid");
      gameObject.transform.position = new Vector3(1F, 2F, 3F);
      gameObject.AddComponent<GizmoGridLines>();
      // Reset is sent before drawing so the grid takes its default settings; with the object at
      // (1,2,3) the expected lines lie at y 3, start at x 1 and z 3, step 10, and run 100 units.
      gameObject.SendMessage("Reset");
      gameObject.SendMessage("OnDrawGizmos");

      List<Vector3[]> expected = new List<Vector3[]>();
      // The columns come first (x = 1, 11, … 101, each running z 3 to 103), then the rows (z = 3,
      // 13, … 103), because Assert.Equal compares the sequences element by element, so order
      // matters.
      for (int line = 0; line <= 10; line++)
        expected.Add(new[] { new Vector3(1F + 10F * line, 3F, 3F), new Vector3(1F + 10F * line, 3F, 103F) });
      for (int line = 0; line <= 10; line++)
        expected.Add(new[] { new Vector3(1F, 3F, 3F + 10F * line), new Vector3(101F, 3F, 3F + 10F * line) });
      Assert.Equal(expected, Gizmos.lines.Select(l => new[] { l.from, l.to }));
      Assert.All(Gizmos.lines, l => Assert.Equal(Color.green, l.color));
      _assertGizmosRestored();
      Object.Destroy(gameObject);
    }

    [Fact]
    public void showCameraDrawsTheViewVolumeOfItsCamera()
    {
      GameObject gameObject = new GameObject("camera");
      gameObject.transform.position = new Vector3(1F, 2F, 3F);
      // Both orthographic and perspective settings are filled in, so the same camera serves the
      // two branches when orthographic is switched.
      Camera camera = gameObject.AddComponent<Camera>();
      GizmoShowCamera gizmo = gameObject.AddComponent<GizmoShowCamera>();
      camera.orthographic = true;
      camera.orthographicSize = 5F;
      camera.aspect = 2F;
      camera.nearClipPlane = 1F;
      camera.farClipPlane = 100F;
      camera.fieldOfView = 60F;

      gameObject.SendMessage("OnDrawGizmos");
      // Orthographic worked example: width 2 × 5 × aspect 2 = 20, height 2 × 5 = 10, depth = far
      // clip 100, centred at half the far clip, z 50; the near clip plays no part in these values.
      Gizmos.Drawing cube = Assert.Single(Gizmos.wireCubes);
      Assert.Equal(new Vector3(0F, 0F, 50F), cube.from);
      Assert.Equal(new Vector3(20F, 10F, 100F), cube.to);
      Assert.Equal(Color.cyan, cube.color);
      // The cube carries the object's own transform as its matrix, so its values are in the
      // camera's local space.
      Assert.Equal(Matrix4x4.TRS(new Vector3(1F, 2F, 3F), new Quaternion(), Vector3.one), cube.matrix);
      Assert.Empty(Gizmos.lines);
      _assertGizmosRestored();

      Gizmos.wireCubes.Clear();
      // The perspective branch draws twelve lines: the far rectangle, the near rectangle, each
      // closed from p4 back to p1, then the four edges joining matching corners.
      camera.orthographic = false;
      gameObject.SendMessage("OnDrawGizmos");
      SeltetraRectV3 near = UtilUnityCamera.frustumPoints(camera, 1F);
      SeltetraRectV3 far = UtilUnityCamera.frustumPoints(camera, 100F);
      Vector3[][] expected = {
        new[] { far.p1, far.p2 }, new[] { far.p2, far.p3 }, new[] { far.p3, far.p4 }, new[] { far.p4, far.p1 },
        new[] { near.p1, near.p2 }, new[] { near.p2, near.p3 }, new[] { near.p3, near.p4 }, new[] { near.p4, near.p1 },
        new[] { near.p1, far.p1 }, new[] { near.p2, far.p2 }, new[] { near.p3, far.p3 }, new[] { near.p4, far.p4 } };
      Assert.Equal(expected, Gizmos.lines.Select(l => new[] { l.from, l.to }));
      Assert.Empty(Gizmos.wireCubes);
      _assertGizmosRestored();

      // Nothing is drawn with showBounds off, nor without a camera.
      Gizmos.lines.Clear();
      // With showBounds off, this draw must add nothing.
      gizmo.showBounds = false;
      gameObject.SendMessage("OnDrawGizmos");
      // Only the camera component is removed, and showBounds is set back on, so an empty result on
      // the next draw can come only from the missing camera.
      Object.Destroy(camera);
      gizmo.showBounds = true;
      gameObject.SendMessage("OnDrawGizmos");
      Assert.Empty(Gizmos.lines);
      Assert.Empty(Gizmos.wireCubes);
      Object.Destroy(gameObject);
    }
  }
}
