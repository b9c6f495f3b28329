using System;
using System.Collections.Generic;

namespace FenleVo.Generic
{
  /// <summary>
  /// Names an event class; the dispatcher sends each event to the listeners added under that name.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public class EventTypeAttribute : Attribute
  {
    #region Private Variables
    private string _eventTypeName;
    #endregion

    #region Public Getters
    public string eventTypeName { get { return _eventTypeName; } }
    #endregion

    public EventTypeAttribute(string eventTypeName)
    {
      _eventTypeName = eventTypeName;
    }
  }

  /// <summary>
  /// Base of every event; each subclass carries an [EventType].
  /// </summary>
  public class EventDataBase
  {
    /// <summary>
    /// Every caller passes false; the flag has no behaviour.
    /// </summary>
    public EventDataBase(bool flag)
    {
    }
  }

  /// <summary>
  /// Sends each dispatched event to every listener added for its event type and not removed.
  /// </summary>
  public class EventsDispatcher
  {
    #region Public Delegates
    public delegate void Callback<TEvent>(TEvent eventData);
    #endregion

    #region Private Variables
    private string _name;
    private Dictionary<string, List<Delegate>> _listeners = new Dictionary<string, List<Delegate>>();
    #endregion

    #region Public Getters
    public string name { get { return _name; } }
    #endregion

    private EventsDispatcher(string name)
    {
      _name = name;
    }

    #region Public Interface
    /// <summary>
    /// Returns a new dispatcher on each call; dispatchers sharing a name share no listeners.
    /// </summary>
    public static EventsDispatcher eventsDispatcherCreate(string name)
    {
      return new EventsDispatcher(name);
    }

    public void listenerAdd<TEvent>(Callback<TEvent> listener) where TEvent : EventDataBase
    {
      string eventTypeName = _eventTypeName(typeof(TEvent));
      if (!_listeners.ContainsKey(eventTypeName))
        _listeners[eventTypeName] = new List<Delegate>();
      _listeners[eventTypeName].Add(listener);
    }

    /// <summary>
    /// Removes one addition of the listener.
    /// </summary>
    public void listenerRemove<TEvent>(Callback<TEvent> listener) where TEvent : EventDataBase
    {
      List<Delegate> listeners;
      if (_listeners.TryGetValue(_eventTypeName(typeof(TEvent)), out listeners))
        listeners.Remove(listener);
    }

    public void dispatch<TEvent>(TEvent eventData) where TEvent : EventDataBase
    {
      List<Delegate> listeners;
      if (!_listeners.TryGetValue(_eventTypeName(typeof(TEvent)), out listeners))
        return;
      // A copy, so a listener may add or remove listeners while it is called.
      foreach (Delegate listener in listeners.ToArray())
        ((Callback<TEvent>)listener)(eventData);
    }
    #endregion

    #region Private Methods
    private static string _eventTypeName(Type eventType)
    {
      return ((EventTypeAttribute)Attribute.GetCustomAttribute(eventType, typeof(EventTypeAttribute))).eventTypeName;
    }
    #endregion
  }
}
