/*
 * Base controller that, on Awake, finds the single model and the single view component on its own
 * GameObject. It also creates an event dispatcher named after that GameObject and exposes all
 * three to subclasses and outside code.
 */
using UnityEngine;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseMVCController<TModel, TView> : BaseMonoBehaviour
    where TModel : BaseMVCModel
    where TView : BaseMVCView
  {
    #region Private Variables
    private TModel _model;
    private TView _view;
    private EventsDispatcher _eventDispatcherCToObservers;
    #endregion

    #region Public Getters
    public TModel model { get { return _model; } }
    public TView view { get { return _view; } }
    public EventsDispatcher eventDispatcherCToObservers { get { return _eventDispatcherCToObservers; } }
    #endregion

    #region Base Class Overrides
    protected override void _submAwake()
    {
      // Only duplicates throw; with no such component GetComponent returns null, so model or view
      // can be null.
      if (GetComponents<TModel>().Length > 1)
        throw new UnityException("There can only be model component per controller. Multiple [" + typeof(TModel).Name + "] models have been detected, for controller [" + this.GetType().Name + "]");
      if (GetComponents<TView>().Length > 1)
        throw new UnityException("There can only be view component per controller. Multiple [" + typeof(TView).Name + "] views have been detected, for controller [" + this.GetType().Name + "]");
      
      _model = GetComponent<TModel>();
      _view = GetComponent<TView>();
      // Subclasses overriding _submAwake must call base, or all three stay null.
      _eventDispatcherCToObservers = EventsDispatcher.eventsDispatcherCreate(this.name);
    }
    #endregion
  }
}
