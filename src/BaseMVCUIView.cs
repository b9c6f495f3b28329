/*
 * Abstract UI view that moves its RectTransform between a show position and a hide position,
 * either instantly or through an animation that subclasses drive. An animated show or hide runs
 * the pre hook, sets the animating flag and the direction, and from then on each Update calls the
 * matching animation update. This continues until the subclass calls _showHideAnimationEnd, which
 * clears the flag and runs the post hook. The default post hooks are what set isVisible.
 */
using UnityEngine;

namespace FenleVo.SeltetraUnity
{
  public abstract class BaseMVCUIView : BaseMVCView
  {
    #region Protected Enums
    protected enum EnumShowHideState
    {
      Show,
      Hide,
    }
    #endregion

    #region Private Variables
    protected Vector2 _showPosition;
    protected Vector2 _hidePosition;
    private bool _isVisible;
    private bool _isAnimatingShowHide;

    protected RectTransform _rectTransform;
    protected EnumShowHideState _showHideState;
    #endregion

    #region Public Getters
    public Vector2 showPosition { get { return _showPosition; } }
    public Vector2 hidePosition { get { return _hidePosition; } }
    public bool isVisible { get { return _isVisible; } }
    public bool isAnimatingShowHide { get { return _isAnimatingShowHide; } }
    #endregion


    #region Monobehavior _subm Methods
    protected override void _submAwake()
    {
      base._submAwake();

      // Both start at zero, so an instant show or hide before setShowHidePositions puts the panel
      // at anchored position (0, 0).
      _showPosition = Vector2.zero;
      _hidePosition = Vector2.zero;

      _isVisible = false;

      _rectTransform = GetComponent<RectTransform>();
    }

    protected override void _submUpdate()
    {
      base._submUpdate();

      if (_isAnimatingShowHide)
      {
        switch (_showHideState)
        {
          case EnumShowHideState.Show: _showAnimationUpdate(); break;
          case EnumShowHideState.Hide: _hideAnimationUpdate(); break;
        }
      }
    }
    #endregion

    #region Protected Animation Updates
    /// <summary>
    /// Subclasses move _rectTransform here and call _showHideAnimationEnd when done; the defaults
    /// do nothing, so isAnimatingShowHide stays true until something calls it.
    /// </summary>
    protected virtual void _showAnimationUpdate() { }
    protected virtual void _hideAnimationUpdate() { }
    #endregion


    #region Public Interface
    internal void setShowHidePositions(Vector2 showPosition, Vector2 hidePosition)
    {
      _showPosition = showPosition;
      _hidePosition = hidePosition;
    }

    internal void showUIAnimated()
    {
      _onShowPre();
      _isAnimatingShowHide = true;
      _showHideState = EnumShowHideState.Show;
    }

    internal void hideUIAnimated()
    {
      _onHidePre();
      _isAnimatingShowHide = true;
      _showHideState = EnumShowHideState.Hide;
    }

    /// <summary>
    /// Runs the post hook for the direction set by the last showUIAnimated or hideUIAnimated call.
    /// </summary>
    protected void _showHideAnimationEnd()
    {
      _isAnimatingShowHide = false;

      switch (_showHideState)
      {
        case EnumShowHideState.Show: _onShowPost(); break;
        case EnumShowHideState.Hide: _onHidePost(); break;
      }
    }

    /// <summary>
    /// Instant show: pre hook, jump, post hook in that order; an animation in progress is stopped.
    /// </summary>
    internal void showUIAtSetPosition()
    {
      _onShowPre();
      _isAnimatingShowHide = false;
      _rectTransform.anchoredPosition = _showPosition;
      _onShowPost();
    }

    internal void hideUIAtSetPosition()
    {
      _onHidePre();
      _isAnimatingShowHide = false;
      _rectTransform.anchoredPosition = _hidePosition;
      _onHidePost();
    }

    protected virtual void _onShowPre() { }
    /// <summary>
    /// Overrides must call base or isVisible never changes.
    /// </summary>
    protected virtual void _onShowPost() { _isVisible = true; }
    protected virtual void _onHidePre() { }
    protected virtual void _onHidePost() { _isVisible = false; }
    #endregion
  }
}
