/*
 * Checks two singleton base classes through empty subclasses. Both must throw UnityException from
 * instance when none exists, return the first one added, and throw when a second is added. They
 * differ across a scene load: the standard one is destroyed and a newly added one becomes the
 * instance, while the persistent one survives. Each test ends by removing its instance so the next
 * test starts with none.
 */
using System;

using UnityEngine;
using UnityEngine.SceneManagement;

using Xunit;

using Object = UnityEngine.Object;

namespace FenleVo.SeltetraUnity.Tests
{
  public class TestStandardSingleton : BaseMonoBehaviourSingletonStandard<TestStandardSingleton>
  {
  }

  public class TestPersistentSingleton : BaseMonoBehaviourSingletonPersistent<TestPersistentSingleton>
  {
  }

  public class SingletonTests
  {
    /// <summary>
    /// The rules both singletons share before a scene load; returns the one instance, left in the
    /// scene.
    /// </summary>
    private static T _checkSingletonRules<T>(Func<T> instance) where T : MonoBehaviour, new()
    {
      Assert.Throws<UnityException>(() => instance());
      T first = new GameObject("first").AddComponent<T>();
      Assert.Same(first, instance());

      GameObject second = new GameObject("second");
      // The failed second add leaves its GameObject in the scene, so it is destroyed here.
      Assert.Throws<UnityException>(() => second.AddComponent<T>());
      Object.Destroy(second);
      return first;
    }

    [Fact]
    public void standardSingletonIsDestroyedByASceneLoadAndTheNextOneFound()
    {
      TestStandardSingleton first = _checkSingletonRules(() => TestStandardSingleton.instance);
      SceneManager.LoadScene("next");
      // Unity's overloaded == reports a destroyed object as null even though the reference is
      // still held, which Assert.Null would not see.
      Assert.True(first == null);
      TestStandardSingleton next = new GameObject("next").AddComponent<TestStandardSingleton>();
      Assert.Same(next, TestStandardSingleton.instance);
      // Once cleared on quit, the instance is looked up again.
      next.gameObject.SendMessage("OnApplicationQuit");
      Assert.Same(next, TestStandardSingleton.instance);
      // Loading an empty scene destroys next, so a later run starts with no instance.
      SceneManager.LoadScene("empty");
    }

    [Fact]
    public void persistentSingletonOutlivesASceneLoad()
    {
      TestPersistentSingleton first = _checkSingletonRules(() => TestPersistentSingleton.instance);
      SceneManager.LoadScene("next");
      // The overloaded != shows the object was not destroyed by the load.
      Assert.True(first != null);
      Assert.Same(first, TestPersistentSingleton.instance);
      first.gameObject.SendMessage("OnApplicationQuit");
      Assert.Same(first, TestPersistentSingleton.instance);
      // A scene load does not remove this object, so it is destroyed explicitly.
      Object.Destroy(first.gameObject);
    }
  }
}
