/*
 * Camera geometry helpers: the size of the view cross-section at a distance for perspective and
 * orthographic cameras, and the four corners of a perspective cross-section in camera-local space.
 * The corners are held in a small four-point class, which has a 2D counterpart.
 */
using UnityEngine;

namespace FenleVo.SeltetraUnity
{
  public class UtilUnityCamera
  {
    /// <summary>
    /// Uses only fieldOfView and aspect, so for an orthographic camera the points do not match what
    /// it sees.
    /// </summary>
    public static SeltetraRectV3 frustumPoints(Camera camera, float distance)
    {
      // Example: fieldOfView 60 at distance 10 gives a height of 2 * 10 * tan 30 degrees, about
      // 11.55.
      float frustumHeight = 2F * distance * Mathf.Tan(camera.fieldOfView * 0.5F * Mathf.Deg2Rad);

      SeltetraRectV3 rectangle = new SeltetraRectV3();
      // Corners run top-left, top-right, bottom-right, bottom-left with z equal to distance; with
      // height 11.55 and aspect 1.5, p1 is about (-8.66, 5.77, 10).
      rectangle.p1 = new Vector3(-frustumHeight * camera.aspect / 2F, frustumHeight / 2F, distance);
      rectangle.p2 = new Vector3(frustumHeight * camera.aspect / 2F, frustumHeight / 2F, distance);
      rectangle.p3 = new Vector3(frustumHeight * camera.aspect / 2F, -frustumHeight / 2F, distance);
      rectangle.p4 = new Vector3(-frustumHeight * camera.aspect / 2F, -frustumHeight / 2F, distance);

      return rectangle;
    }

    /// <summary>
    /// Returns width and height of the perspective cross-section at a distance.
    /// </summary>
    public static Vector2 perspectiveFrustumDimensions(Camera camera, float distance)
    {
      Vector2 dimensions = Vector2.zero;
      dimensions.y = 2F * distance * Mathf.Tan( camera.fieldOfView * 0.5F * Mathf.Deg2Rad );
      dimensions.x = dimensions.y * camera.aspect;
      return dimensions;
    }

    /// <summary>
    /// Independent of distance: orthographicSize is half the view height, so size 5 with aspect 2
    /// gives 20 by 10.
    /// </summary>
    public static Vector2 orthograpicFrustumDimensions(Camera camera)
    {
      Vector2 dimensions = Vector2.zero;
      dimensions.y = camera.orthographicSize * 2F;
      dimensions.x = dimensions.y * camera.aspect;
      return dimensions;
    }
  }

  public class SeltetraRectV3
  {
    public Vector3 p1 = Vector3.zero;
    public Vector3 p2 = Vector3.zero;
    public Vector3 p3 = Vector3.zero;
    public Vector3 p4 = Vector3.zero;

    public SeltetraRectV3()
    {
    }

    /// <summary>
    /// Vector3 is a struct, so the copy shares no state with the source rectangle.
    /// </summary>
    public SeltetraRectV3(SeltetraRectV3 rectangle)
    {
      this.p1 = rectangle.p1;
      this.p2 = rectangle.p2;
      this.p3 = rectangle.p3;
      this.p4 = rectangle.p4;
    }

    public SeltetraRectV3(Vector3 p1, Vector3 p2, Vector3 p3, Vector3 p4)
    {
      this.p1 = p1;
      this.p2 = p2;
      this.p3 = p3;
      this.p4 = p4;
    }
  }

  /// <summary>
  /// Two-dimensional counterpart of SeltetraRectV3 with the same corner order rules.
  /// </summary>
  public class SeltetraRectV2
  {
    public Vector2 p1 = Vector2.zero;
    public Vector2 p2 = Vector2.zero;
    public Vector2 p3 = Vector2.zero;
    public Vector2 p4 = Vector2.zero;

    public SeltetraRectV2()
    {
    }

    /// <summary>
    /// Vector2 is a struct, so the copied corners are independent of the source.
    /// </summary>
    public SeltetraRectV2(SeltetraRectV2 rectangle)
    {
      this.p1 = rectangle.p1;
      this.p2 = rectangle.p2;
      this.p3 = rectangle.p3;
      this.p4 = rectangle.p4;
    }

    public SeltetraRectV2(Vector2 p1, Vector2 p2, Vector2 p3, Vector2 p4)
    {
      this.p1 = p1;
      this.p2 = p2;
      this.p3 = p3;
      this.p4 = p4;
    }
  }
}
