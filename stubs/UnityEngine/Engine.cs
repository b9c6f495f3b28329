// A stand-in for the Unity engine, not the engine: its exception, attributes, render texture and
// scene loading.
using System;

namespace UnityEngine
{
  public class UnityException : Exception
  {
    public UnityException(string message) : base(message) { }
  }

  public class SerializeField : Attribute { }
  public class ExecuteInEditMode : Attribute { }

  public class RequireComponent : Attribute
  {
    public RequireComponent(Type requiredComponent) { }
  }

  public class RenderTexture { }

  public static class Graphics
  {
    /// <summary>
    /// A renderer is not rebuilt: there are no pixels to copy.
    /// </summary>
    public static void Blit(RenderTexture source, RenderTexture destination) { }
  }
}

namespace UnityEngine.SceneManagement
{
  public static class SceneManager
  {
    /// <summary>
    /// There are no scene files here: a load destroys every object not passed to DontDestroyOnLoad.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
      Object._loadScene();
    }
  }
}
