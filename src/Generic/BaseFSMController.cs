using System;

namespace FenleVo.Generic
{
  /// <summary>
  /// Base of a state machine's model; the controller creates one.
  /// </summary>
  public class BaseFSMModel
  {
  }

  /// <summary>
  /// Creates and holds its model, holds the current state and tells every observer of each state
  /// change. Concrete controllers advance their states in update, which the host ticks each frame.
  /// </summary>
  public abstract class BaseFSMController<TControllerModel, TController, TControllerEnumStates>
    where TControllerModel : BaseFSMModel, new()
    where TController : BaseFSMController<TControllerModel, TController, TControllerEnumStates>, new()
    where TControllerEnumStates : struct, IConvertible, IComparable, IFormattable
  {
    #region Private Variables
    private TControllerModel _model;
    private TControllerEnumStates _stateCurrent;
    private EventsDispatcher _eventsDispatcher;
    #endregion

    #region Public Getters
    public TControllerModel model { get { return _model; } }
    public TControllerEnumStates stateCurrent { get { return _stateCurrent; } }
    #endregion

    protected BaseFSMController()
    {
      _model = new TControllerModel();
      _eventsDispatcher = EventsDispatcher.eventsDispatcherCreate(GetType().Name);
    }

    #region Public Interface
    public void observerAdd(EventsDispatcher.Callback<BaseFSMControllerEventStateChanged<TControllerEnumStates>> observer)
    {
      _eventsDispatcher.listenerAdd<BaseFSMControllerEventStateChanged<TControllerEnumStates>>(observer);
    }

    public virtual void update() { }
    #endregion

    #region Protected Interface
    protected void _stateChange(TControllerEnumStates state)
    {
      _stateCurrent = state;
      _eventsDispatcher.dispatch<BaseFSMControllerEventStateChanged<TControllerEnumStates>>(new BaseFSMControllerEventStateChanged<TControllerEnumStates>(state));
    }
    #endregion
  }

  /// <summary>
  /// Sent to a controller's observers on each state change.
  /// </summary>
  [EventType("BaseFSMControllerEventStateChanged")]
  public class BaseFSMControllerEventStateChanged<TControllerEnumStates> : EventDataBase
    where TControllerEnumStates : struct, IConvertible, IComparable, IFormattable
  {
    #region Public Variables
    /// <summary>
    /// The state just entered.
    /// </summary>
    public TControllerEnumStates stateCurrent;
    #endregion

    public BaseFSMControllerEventStateChanged(TControllerEnumStates stateCurrent) : base(false)
    {
      this.stateCurrent = stateCurrent;
    }
  }
}
