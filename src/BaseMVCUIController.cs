/*
 * UI controller that passes every show, hide and position request straight to its view. The view's
 * methods are internal, so these public wrappers are the entry point from other assemblies.
 */
using UnityEngine;

namespace FenleVo.SeltetraUnity
{
  public class BaseMVCUIController<TModel, TView> : BaseMVCController<TModel, TView>
    where TModel : BaseMVCUIModel
    where TView : BaseMVCUIView
  {
    public void setShowHidePositions(Vector2 showPosition, Vector2 hidePosition) { view.setShowHidePositions(showPosition, hidePosition); }
    public void showUIAnimated() { view.showUIAnimated(); }
    public void hideUIAnimated() { view.hideUIAnimated(); }
    public void showUIAtSetPosition() { view.showUIAtSetPosition(); }
    public void hideUIAtSetPosition() { view.hideUIAtSetPosition(); }
  }
}
