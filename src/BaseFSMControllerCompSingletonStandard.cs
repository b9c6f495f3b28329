/*
 * Hosts a state machine controller as a scene-bound singleton. The base class registers the first
 * instance and throws when the scene holds none or several of this type. After that, Awake builds
 * the controller and subscribes to its state changes, Update ticks it each frame, and each change
 * is mirrored into a serialized field for the inspector.
 */
using UnityEngine;

using System;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseFSMControllerCompSingletonStandard<TControllerModel, TController, TControllerEnumStates>
    : BaseMonoBehaviourSingletonStandard<BaseFSMControllerCompSingletonStandard<TControllerModel, TController, TControllerEnumStates>>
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
      // Base runs first, so a duplicate throws before any controller is built or subscribed.
      base._submAwake();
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
