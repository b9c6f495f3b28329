// A stand-in for the Unity engine, not the engine: the base of every engine object, and the static
// scene that the tests and the example play the engine's part on.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
  public class Object
  {
    #region Private Variables
    // Every live object, in the order added: what FindObjectsOfType searches and a scene load clears.
    private static List<Object> _liveObjects = new List<Object>();

    internal string _name;
    private bool _isDestroyed;
    private bool _isKeptOnLoad;
    #endregion

    #region Public Getters
    public virtual string name { get { return _name; } }
    #endregion

    #region Public Interface
    public static T[] FindObjectsOfType<T>() where T : Object
    {
      return _liveObjects.OfType<T>().ToArray();
    }

    public static void DontDestroyOnLoad(Object target)
    {
      target._isKeptOnLoad = true;
    }

    /// <summary>
    /// Acts at once here, where the engine waits for the end of the frame.
    /// </summary>
    public static void Destroy(Object target)
    {
      target._destroy();
    }

    // A destroyed object equals null, as in the engine.
    public static bool operator ==(Object a, Object b)
    {
      bool isANull = (object)a == null || a._isDestroyed;
      bool isBNull = (object)b == null || b._isDestroyed;
      if (isANull || isBNull)
        return isANull && isBNull;
      return ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) { return !(a == b); }
    public static implicit operator bool(Object target) { return target != null; }
    public override bool Equals(object other) { return base.Equals(other); }
    public override int GetHashCode() { return base.GetHashCode(); }
    #endregion

    #region Internal Interface
    internal void _register()
    {
      _liveObjects.Add(this);
    }

    internal virtual void _destroy()
    {
      _isDestroyed = true;
      _liveObjects.Remove(this);
    }

    /// <summary>
    /// A scene load destroys every GameObject not passed to DontDestroyOnLoad.
    /// </summary>
    internal static void _loadScene()
    {
      foreach (GameObject gameObject in _liveObjects.OfType<GameObject>().Where(o => !o._isKeptOnLoad).ToArray())
        Destroy(gameObject);
    }
    #endregion
  }
}
