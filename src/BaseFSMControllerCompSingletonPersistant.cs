/*
 * Hosts a state machine controller the same way as the regular component, but as a persistent
 * singleton. The base class registers the first instance, marks its GameObject to survive scene
 * loads, and throws if the scene holds none or several. Awake then creates the controller and
 * subscribes to state changes, Update ticks it, and each change is mirrored into a serialized
 * field.
 */
using UnityEngine;

using System;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseFSMControllerCompSingletonPersistant<TControllerModel, TController, TControllerEnumStates>
    : BaseMonoBehaviourSingletonPersistent<BaseFSMControllerCompSingletonPersistant<TControllerModel, TController, TControllerEnumStates>>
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
