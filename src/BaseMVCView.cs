/*
 * Base view component that creates, on Awake, an event dispatcher named after its GameObject and
 * exposes it as eventDispatcherVToC; subclasses call base first so it exists before their setup.
 */
using UnityEngine;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity
{
  public class BaseMVCView : BaseMonoBehaviour
  {
    #region Private Variables
    private EventsDispatcher _eventDispatcherVToC;
    #endregion

    #region Public Getters
    public EventsDispatcher eventDispatcherVToC { get { return _eventDispatcherVToC; } }
    #endregion

    #region Base Class Overrides
    protected override void _submAwake()
    {
      _eventDispatcherVToC = EventsDispatcher.eventsDispatcherCreate(this.name);
    }
    #endregion
  }
}
