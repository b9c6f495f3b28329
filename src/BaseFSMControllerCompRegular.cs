/*
 * Runs a finite state machine controller from a Unity component. Awake creates a fresh controller
 * and subscribes to its state-changed events, and each Update ticks the controller. Every state
 * change is copied into a serialized field, so the current state can be watched in the inspector.
 */
using UnityEngine;

using System;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseFSMControllerCompRegular<TControllerModel, TController, TControllerEnumStates> : BaseMonoBehaviour
    where TControllerModel : BaseFSMModel, new()
    where TController : BaseFSMController<TControllerModel, TController, TControllerEnumStates>, new()
    where TControllerEnumStates : struct, IConvertible, IComparable, IFormattable
  {
    #region Private Variables
    [SerializeField]
    private TControllerEnumStates _currentState;

    private TController _controller;
    #endregion

    #region Public Getters
    public TControllerEnumStates currentState { get { return _currentState; } }
    public TController controller { get { return _controller; } }
    #endregion

    #region Unity MonoBehavior _subm Methods
    protected override void _submAwake()
    {
      base._submAwake();
      // The controller exists only after this component's Awake, so controller is null before
      // then, and _submUpdate depends on this order.
      _controller = new TController();
      _controller.observerAdd(new EventsDispatcher.Callback<BaseFSMControllerEventStateChanged<TControllerEnumStates>>(_onStateChanged));
    }

    protected override void _submUpdate()
    {
      base._submUpdate();
      _controller.update();
    }
    #endregion

    #region Private Methods
    protected virtual void _onStateChanged(BaseFSMControllerEventStateChanged<TControllerEnumStates> eventData)
    {
      _currentState = eventData.stateCurrent;
    }
    #endregion
  }
}
