/*
 * Draws the attached camera's view volume as editor gizmos. An orthographic camera gets a wire
 * box; a perspective camera gets near and far rectangles joined at their corners. Points are given
 * in camera-local space by building Gizmos.matrix from the transform's position and rotation with
 * unit scale. The previous gizmo colour and matrix are restored afterwards.
 */
using UnityEngine;


namespace FenleVo.SeltetraUnity
{
  [RequireComponent(typeof(Camera))]
  public class GizmoShowCamera : BaseMonoBehaviour
  {
    public bool showBounds = true;
    public Color cameraColour = Color.cyan;

    protected override void _submOnDrawGizmos()
    {
      base._submOnDrawGizmos();
      if (!showBounds)
        return;
      if (!GetComponent<Camera>())
        return;

      Color currentGizmosColor = Gizmos.color;
      Gizmos.color = cameraColour;

      Matrix4x4 currentGizmoMatrix = Gizmos.matrix;
      Gizmos.matrix = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one);

      if (GetComponent<Camera>().orthographic)
      {
        Vector3 vecOrthographicDimensions = Vector3.zero;
        // Example: orthographicSize 5 with aspect 1.5 gives a box 10 high and 15 wide.
        vecOrthographicDimensions.y = GetComponent<Camera>().orthographicSize * 2F;
        vecOrthographicDimensions.x = vecOrthographicDimensions.y * GetComponent<Camera>().aspect;
        vecOrthographicDimensions.z = GetComponent<Camera>().farClipPlane;
        Vector3 vecCenter = Vector3.zero;
        // Centring at half the far distance makes the box span z 0 to farClipPlane; the near plane
        // is not used here.
        vecCenter.z += GetComponent<Camera>().farClipPlane / 2F;
        Gizmos.DrawWireCube(vecCenter, vecOrthographicDimensions);
      }
      else
      {
        // Corners come back as top-left, top-right, bottom-right, bottom-left, so consecutive
        // pairs trace each rectangle's edges.
        SeltetraRectV3 rectNear = UtilUnityCamera.frustumPoints(GetComponent<Camera>(), GetComponent<Camera>().nearClipPlane);
        SeltetraRectV3 rectFar = UtilUnityCamera.frustumPoints(GetComponent<Camera>(), GetComponent<Camera>().farClipPlane);

        Gizmos.DrawLine(rectFar.p1, rectFar.p2);
        Gizmos.DrawLine(rectFar.p2, rectFar.p3);
        Gizmos.DrawLine(rectFar.p3, rectFar.p4);
        Gizmos.DrawLine(rectFar.p4, rectFar.p1);

        Gizmos.DrawLine(rectNear.p1, rectNear.p2);
        Gizmos.DrawLine(rectNear.p2, rectNear.p3);
        Gizmos.DrawLine(rectNear.p3, rectNear.p4);
        Gizmos.DrawLine(rectNear.p4, rectNear.p1);

        Gizmos.DrawLine(rectNear.p1, rectFar.p1);
        Gizmos.DrawLine(rectNear.p2, rectFar.p2);
        Gizmos.DrawLine(rectNear.p3, rectFar.p3);
        Gizmos.DrawLine(rectNear.p4, rectFar.p4);
      }

      Gizmos.matrix = currentGizmoMatrix;

      Gizmos.color = currentGizmosColor;
    }
  }
}
