/*
 * Base model component that creates, on Awake, an event dispatcher named after its GameObject and
 * exposes it as eventDispatcherMToC; subclasses overriding _submAwake must call base or it stays
 * null.
 */
using UnityEngine;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseMVCModel : BaseMonoBehaviour
  {
    #region Private Variables
    EventsDispatcher _eventDispatcherMToC;
    #endregion

    #region Public Getters
    public EventsDispatcher eventDispatcherMToC { get { return _eventDispatcherMToC; } }
    #endregion

    #region Base Class Overrides
    protected override void _submAwake()
    {
      _eventDispatcherMToC = EventsDispatcher.eventsDispatcherCreate(this.name);
    }
    #endregion
  }
}
