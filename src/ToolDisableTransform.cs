using UnityEngine;


namespace FenleVo.SeltetraUnity
{
  /// <summary>
  /// ToolDisableTransform disables the transform on the instance gameobject
  /// This tool is usefull for when we are instantiating permanent levels forming part of other prefabs or hiearchys which
  /// we do not want to change.
  /// ie. loading a terrain with a 0,0,0 local transform, on 100,50,-70 gameobject with a script attached to it with a ToolDisableTransform
  /// the gameobject will retainn to its transform orientatin->translation, the terrain prefab/instance will be left at its local position
  /// though will have the parent gameobject with ToolDisableTransform's transform
  /// </summary>
  [ExecuteInEditMode]
  public class ToolDisableTransform : BaseMonoBehaviour
  {
    #region Private Setters
    /// <summary>
    /// Serialized, so the locked position survives a scene reload or a script recompile.
    /// </summary>
    [SerializeField]
    private Vector3 _originalPosition;
    #endregion

    #region Editable Private Variables
    [SerializeField]
    private bool _disableTransform = true;
    #endregion

    #region Monobehavior Methods
    /// <summary>
    /// Reset runs when the component is added or reset, capturing the position to lock to.
    /// </summary>
    protected override void _submReset()
    {
      base._submReset();
      _originalPosition = transform.position;
      _enableDisableTransform();
    }

    protected override void _submUpdate()
    {
      base._submUpdate();
      // Under ExecuteInEditMode, Update runs in the editor too, snapping back any move made in the
      // scene.
      _enableDisableTransform();
    }

    protected override void _submOnDestroy()
    {
      base._submOnDestroy();
      // Restores editability so the transform does not stay locked once the tool is removed.
      transform.hideFlags = HideFlags.None;
    }
    #endregion

    #region Private Methods
    private void _enableDisableTransform()
    {
      if (_disableTransform)
      {
        // NotEditable greys out the transform in the inspector; the position write below also
        // undoes moves made by scripts or gizmos.
        transform.hideFlags = HideFlags.NotEditable;
        transform.position = _originalPosition;
      }
      else
      {
        transform.hideFlags = HideFlags.None;
        // While unlocked the current position is tracked, so relocking keeps the object where it
        // was left.
        _originalPosition = transform.position;
      }
    }
    #endregion
  }
}
