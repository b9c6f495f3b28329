// A stand-in for the Unity engine, not the engine: a GameObject holding its components, with the
// host's part of adding them and sending them messages.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class GameObject : Object
  {
    #region Private Variables
    private List<Component> _components = new List<Component>();
    private Transform _transform;
    #endregion

    #region Public Getters
    public Transform transform { get { return _transform; } }
    #endregion

    public GameObject(string name)
    {
      _name = name;
      _register();
      AddComponent<Transform>();
    }

    #region Public Interface
    /// <summary>
    /// Runs the new component's Awake and then OnEnable at once, as the engine does for an active
    /// object. A RectTransform takes the place of the plain Transform, as on UI objects.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
      T component = new T();
      component._gameObject = this;
      if (component is Transform)
      {
        if (_transform != null)
          Destroy(_transform);
        _transform = component as Transform;
      }
      _components.Add(component);
      component._register();
      component._send("Awake", null);
      component._send("OnEnable", null);
      return component;
    }

    public T GetComponent<T>()
    {
      return _components.OfType<T>().FirstOrDefault();
    }

    public T[] GetComponents<T>()
    {
      return _components.OfType<T>().ToArray();
    }

    public void SendMessage(string methodName)
    {
      SendMessage(methodName, null);
    }

    /// <summary>
    /// Calls the method of that name, private ones included, on each component that has one.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
      foreach (Component component in _components.ToArray())
        component._send(methodName, value);
    }
    #endregion

    #region Internal Interface
    internal void _componentRemove(Component component)
    {
      _components.Remove(component);
    }

    internal override void _destroy()
    {
      foreach (Component component in _components.ToArray())
        Destroy(component);
      base._destroy();
    }
    #endregion
  }
}
