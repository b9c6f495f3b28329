/*
 * Gives a component type one instance per scene, with no DontDestroyOnLoad. The instance getter
 * finds it lazily when the slot is empty. Both the getter and Awake throw when zero or several
 * objects of the type exist, and quitting the application clears the slot.
 */
using UnityEngine;


namespace FenleVo.SeltetraUnity
{
  public class BaseMonoBehaviourSingletonStandard<TSingletonClass> : BaseMonoBehaviour
    where TSingletonClass : MonoBehaviour
  {
    #region Private Variables
    private static TSingletonClass _instance;
    #endregion

    #region Singleton Interface
    public static TSingletonClass instance
    {
      get
      {
        // Unity's overloaded == treats a destroyed object as null, so after its scene unloads the
        // getter searches again.
        if (_instance == null)
        {
          var instanceArray = FindObjectsOfType<TSingletonClass>();
          switch (instanceArray.Length)
          {
            case 0:
              throw new UnityException("Cannot find standard singleton in scene of type [" + typeof(TSingletonClass).Name + "]!");
            case 1:
              _instance = instanceArray[0];
              break;
            default:
              throw new UnityException("Multple standard singletons of type [" + typeof(TSingletonClass).Name + "] has been detected, there should be only one of its kind.");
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

      // For the same reason, a copy in a newly loaded scene can claim the slot left by a destroyed
      // one.
      if (_instance == null)
        _instance = this as TSingletonClass;

      var instanceArray = FindObjectsOfType<TSingletonClass>();
      switch (instanceArray.Length)
      {
        case 0:
          throw new UnityException("Cannot find standard singleton in scene of type [" + typeof(TSingletonClass).Name + "]!");
        case 1:
          break;
        default:
          throw new UnityException("Multple standard singletons of type [" + typeof(TSingletonClass).Name + "] has been detected, there should be only one of its kind.");
      }
    }
    #endregion
  }
}
