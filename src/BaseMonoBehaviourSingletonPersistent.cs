/*
 * Gives a component type one instance that survives scene loads. The instance getter finds the
 * object lazily if no Awake has set it yet. Both the getter and Awake throw when the scene holds
 * none or more than one object of the type. The first Awake claims the static slot and marks its
 * GameObject with DontDestroyOnLoad, and quitting the application clears the slot.
 */
using UnityEngine;


namespace FenleVo.SeltetraUnity
{
  public abstract class BaseMonoBehaviourSingletonPersistent<TSingletonClass> : BaseMonoBehaviour
    where TSingletonClass : MonoBehaviour
  {
    #region Private Variables
    /// <summary>
    /// Static fields are per closed generic type, so each TSingletonClass gets its own slot.
    /// </summary>
    private static TSingletonClass _instance;
    #endregion

    #region Singleton Interface
    public static TSingletonClass instance
    {
      get
      {
        if (_instance == null)
        {
          var instanceArray = FindObjectsOfType<TSingletonClass>();
          switch (instanceArray.Length)
          {
            case 0:
              throw new UnityException("Cannot find persistent singleton in scene of type [" + typeof(TSingletonClass).Name + "]!");
            case 1:
              _instance = instanceArray[0];
              DontDestroyOnLoad(_instance.gameObject);
              break;
            default:
              throw new UnityException("Multple persistent singletons of type [" + typeof(TSingletonClass).Name + "] has been detected, there should be only one of its kind.");
          }
        }

        return _instance;
      }
    }
    #endregion
    
    #region Protected Interface
    protected override void _submOnApplicationQuit()
    {
      base._submOnApplicationQuit();
      _instance = null;
    }
    #endregion

    #region Monobehaviour Methods
    protected override void _submAwake()
    {
      base._submAwake();

      if (_instance == null)
      {
        _instance = this as TSingletonClass;
        DontDestroyOnLoad(_instance.gameObject);
      }

      // The count check runs on every Awake even when the slot is taken, so loading a scene
      // holding another copy makes the count 2 and throws.
      var instanceArray = FindObjectsOfType<TSingletonClass>();
      switch (instanceArray.Length)
      {
        case 0:
          throw new UnityException("Cannot find persistent singleton in scene of type [" + typeof(TSingletonClass).Name + "]!");
        case 1:
          break;
        default:
          throw new UnityException("Multple persistent singletons of type [" + typeof(TSingletonClass).Name + "] has been detected, there should be only one of its kind.");
      }
    }
    #endregion
  }
}
