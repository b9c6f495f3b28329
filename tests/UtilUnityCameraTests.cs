/*
 * Checks the camera frustum helpers against hand-worked figures, comparing each component to three
 * decimal places so float rounding still passes.
 */
using UnityEngine;

using Xunit;

namespace FenleVo.SeltetraUnity.Tests
{
  public class UtilUnityCameraTests
  {
    private static void _assertNear(float x, float y, float z, Vector3 actual)
    {
      Assert.Equal(x, actual.x, 3);
      Assert.Equal(y, actual.y, 3);
      Assert.Equal(z, actual.z, 3);
    }

    [Fact]
    public void frustumFiguresFollowTheDocumentedExamples()
    {
      Camera camera = new GameObject("camera").AddComponent<Camera>();
      camera.fieldOfView = 60F;
      camera.aspect = 2F;
      camera.orthographicSize = 5F;

      // fieldOfView 60 at distance 10 gives a height of about 11.547, clockwise from top-left.
      SeltetraRectV3 rectangle = UtilUnityCamera.frustumPoints(camera, 10F);
      // Half height is 10 × tan(30°) ≈ 5.7735, and half width is that times aspect 2 ≈ 11.547. The
      // corners are p1 top-left, p2 top-right, p3 bottom-right and p4 bottom-left, all at z 10.
      _assertNear(-11.547005F, 5.773503F, 10F, rectangle.p1);
      _assertNear(11.547005F, 5.773503F, 10F, rectangle.p2);
      _assertNear(11.547005F, -5.773503F, 10F, rectangle.p3);
      _assertNear(-11.547005F, -5.773503F, 10F, rectangle.p4);

      // Full dimensions double the half sizes: 23.094 wide and 11.547 high, with z left at 0.
      _assertNear(23.09401F, 11.547005F, 0F, UtilUnityCamera.perspectiveFrustumDimensions(camera, 10F));
      // Orthographic height is 2 × orthographicSize = 10 and width is 10 × aspect 2 = 20, whatever
      // the distance.
      _assertNear(20F, 10F, 0F, UtilUnityCamera.orthograpicFrustumDimensions(camera));
      Object.Destroy(camera.gameObject);
    }
  }
}
