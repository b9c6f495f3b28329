using UnityEngine;

namespace FenleVo.SeltetraUnity
{
  /// <summary>
  /// Unity calls the private message methods by name; subclasses override the protected virtual
  /// _subm methods instead, and should call the base version to keep the chain running.
  /// </summary>
  public class BaseMonoBehaviour : MonoBehaviour
  {
    #region MonoBehaviour Events
    /// <summary>reset is called when MonoBehaviour has finished initalizing in editor or reset from the inspector is pressed.</summary>
    private void Reset() { _submReset(); }
    /// <summary>_submReset is the substitute to reset</summary>
    protected virtual void _submReset() { }
    /// <summary>awake is called on all active and enabled scripts. It is called before any start calls are recived, but after all objects have initialized.</summary>
    private void Awake() { _submAwake(); }
    /// <summary>_submAwake is the substitute to awake</summary>
    protected virtual void _submAwake() { }
    /// <summary>OnEnable is called when the object is enabled.</summary>
    private void OnEnable() { _submOnEnable(); }
    /// <summary>_submOnEnable is the substitute to OnEnable</summary>
    protected virtual void _submOnEnable() { }
    /// <summary>Start is called before the update if the object is enabled.</summary>
    private void Start() { _submStart(); }
    /// <summary>_submStart is the substitute to Start.</summary>
    protected virtual void _submStart() { }
    /// <summary>FixedUpdate is called every physics update frame (default 0.02seconds).</summary>
    private void FixedUpdate() { _submFixedUpdate(); }
    /// <summary>_submFixedUpdate is the substitute to FixedUpdate.</summary>
    protected virtual void _submFixedUpdate() { }
    /// <summary>OnTriggerEnter is called when a collider collides with a gameobject who has a trigger flagged.</summary>
    private void OnTriggerEnter(Collider collider) { _submOnTriggerEnter(collider); }
    /// <summary>_submOnTriggerEnter is the substitute to OnTriggerEnter.</summary>
    protected virtual void _submOnTriggerEnter(Collider collider) { }
    /// <summary>
    /// Each private method below forwards one Unity message to its protected virtual counterpart;
    /// an empty default means subclasses pay nothing unless they override.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collider2D) { _submOnTriggerEnter2D(collider2D); }
    protected virtual void _submOnTriggerEnter2D(Collider2D collider2D) { }
    private void OnTriggerExit(Collider collider) { _submOnTriggerExit(collider); }
    protected virtual void _submOnTriggerExit(Collider collider) { }
    private void OnTriggerExit2D(Collider2D collider2D) { _submOnTriggerExit2D(collider2D); }
    protected virtual void _submOnTriggerExit2D(Collider2D collider2D) { }
    private void OnTriggerStay(Collider collider) { _submOnTriggerStay(collider); }
    protected virtual void _submOnTriggerStay(Collider collider) { }
    private void OnTriggerStay2D(Collider2D collider2D) { _submOnTriggerStay2D(collider2D); }
    protected virtual void _submOnTriggerStay2D(Collider2D collider2D) { }
    private void OnCollisionEnter(Collision collision) { _submOnCollisionEnter(collision); }
    protected virtual void _submOnCollisionEnter(Collision collision) { }
    private void OnCollisionEnter2D(Collision2D collision2D) { _submOnCollisionEnter2D(collision2D); }
    protected virtual void _submOnCollisionEnter2D(Collision2D collision2D) { }
    private void OnCollisionExit(Collision collision) { _submOnCollisionExit(collision); }
    protected virtual void _submOnCollisionExit(Collision collision) { }
    private void OnCollisionExit2D(Collision2D collision2D) { _submOnCollisionExit2D(collision2D); }
    protected virtual void _submOnCollisionExit2D(Collision2D collision2D) { }
    private void OnCollisionStay(Collision collision) { _submOnCollisionStay(collision); }
    protected virtual void _submOnCollisionStay(Collision collision) { }
    private void OnCollisionStay2D(Collision2D collision2D) { _submOnCollisionStay2D(collision2D); }
    protected virtual void _submOnCollisionStay2D(Collision2D collision2D) { }
    /// <summary>
    /// Mouse messages arrive only when the object has a collider the mouse can hit.
    /// </summary>
    private void OnMouseDown() { _submOnMouseDown(); }
    protected virtual void _submOnMouseDown() { }
    private void OnMouseDrag() { _submOnMouseDrag(); }
    protected virtual void _submOnMouseDrag() { }
    private void OnMouseEnter() { _submOnMouseEnter(); }
    protected virtual void _submOnMouseEnter() { }
    private void OnMouseExit() { _submOnMouseExit(); }
    protected virtual void _submOnMouseExit() { }
    private void OnMouseOver() { _submOnMouseOver(); }
    protected virtual void _submOnMouseOver() { }
    private void OnMouseUp() { _submOnMouseUp(); }
    protected virtual void _submOnMouseUp() { }
    private void OnMouseUpAsButton() { _submOnMouseUpAsButton(); }
    protected virtual void _submOnMouseUpAsButton() { }
    /// <summary>
    /// Update and LateUpdate run every frame while the component is enabled, so overrides here are
    /// on the hot path.
    /// </summary>
    private void Update() { _submUpdate(); }
    protected virtual void _submUpdate() { }
    private void LateUpdate() { _submLateUpdate(); }
    protected virtual void _submLateUpdate() { }
    private void OnWillRenderObject() { _submOnWillRenderObject(); }
    protected virtual void _submOnWillRenderObject() { }
    /// <summary>
    /// The pre-cull, pre-render and post-render messages are only sent to scripts on the same
    /// object as a Camera.
    /// </summary>
    private void OnPreCull() { _submOnPreCull(); }
    protected virtual void _submOnPreCull() { }
    private void OnBecameVisible() { _submOnBecomeVisible(); }
    protected virtual void _submOnBecomeVisible() { }
    private void OnBecameInvisible() { _submOnBecomeInvisible(); }
    protected virtual void _submOnBecomeInvisible() { }
    private void OnPreRender() { _submOnPreRender(); }
    protected virtual void _submOnPreRender() { }
    private void OnRenderObject() { _submOnRenderObject(); }
    protected virtual void _submOnRenderObject() { }
    private void OnPostRender() { _submOnPostRender(); }
    protected virtual void _submOnPostRender() { }
    /// <summary>
    /// Unity requires a script receiving OnRenderImage to write destination, or the camera's picture
    /// is lost, so the source is copied after the hook.
    /// </summary>
    private void OnRenderImage(RenderTexture source, RenderTexture destination) { _submRenderImage(); Graphics.Blit(source, destination); }
    protected virtual void _submRenderImage() { }
    /// <summary>
    /// GizmoShowCamera relies on this hook to draw its view volume in the editor.
    /// </summary>
    private void OnDrawGizmos() { _submOnDrawGizmos(); }
    protected virtual void _submOnDrawGizmos() { }
    /// <summary>
    /// OnGUI can run several times per frame, once per GUI event.
    /// </summary>
    private void OnGUI() { _submOnGUI(); }
    protected virtual void _submOnGUI() { }
    private void OnApplicationPause(bool pauseStatus) { _submOnAppliationPause(); }
    protected virtual void _submOnAppliationPause() { }
    /// <summary>
    /// OnDisable also runs before OnDestroy, so cleanup may see both calls.
    /// </summary>
    private void OnDisable() { _submOnDisable(); }
    protected virtual void _submOnDisable() { }
    private void OnDestroy() { _submOnDestroy(); }
    protected virtual void _submOnDestroy() { }
    /// <summary>
    /// The singletons clear their static instance here so it does not outlive play mode in the
    /// editor.
    /// </summary>
    private void OnApplicationQuit() { _submOnApplicationQuit(); }
    protected virtual void _submOnApplicationQuit() { }
    #endregion
  }
}
