using System;

using UnityEngine;
using UnityEngine.SceneManagement;

using FenleVo.Generic;

using Object = UnityEngine.Object;

namespace FenleVo.SeltetraUnity.Example
{
  #region A Tiny State Machine
  public enum LightState
  {
    Red,
    Green,
    Amber
  }

  public class LightModel : BaseFSMModel
  {
  }

  public class LightController : BaseFSMController<LightModel, LightController, LightState>
  {
    public override void update()
    {
      // Relies on the enum order: each state steps by one, and Amber, the last value, wraps to
      // Red.
      _stateChange(stateCurrent == LightState.Amber ? LightState.Red : stateCurrent + 1);
    }
  }
  #endregion

  #region A UI Panel
  /// <summary>
  /// Steps one unit along x toward its position each frame.
  /// </summary>
  public class PanelView : BaseMVCUIView
  {
    protected override void _showAnimationUpdate() { _stepTo(_showPosition); }
    protected override void _hideAnimationUpdate() { _stepTo(_hidePosition); }

    private void _stepTo(Vector2 target)
    {
      Vector2 position = _rectTransform.anchoredPosition;
      // Math.Sign gives -1, 0 or 1, so x moves one unit per frame. Show and hide x must lie a
      // whole number of units apart, or the end check below is never met.
      position.x += Math.Sign(target.x - position.x);
      _rectTransform.anchoredPosition = position;
      if (position.x == target.x)
        _showHideAnimationEnd();
    }
  }

  /// <summary>
  /// Shows the panel on Next and hides it on Back.
  /// </summary>
  public class PanelController : BaseMVCUIController<BaseMVCUIModel, PanelView>
  {
    protected override void _submAwake()
    {
      // The base call comes first, because the listener below reads view.
      base._submAwake();
      view.eventDispatcherVToC.listenerAdd<BaseMVCUIEventButtonNavigationPressed>(_onNavigationPressed);
    }

    private void _onNavigationPressed(BaseMVCUIEventButtonNavigationPressed eventData)
    {
      // Every ID other than Next hides the panel, Back included.
      if (eventData.buttonID == BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Next)
        showUIAnimated();
      else
        hideUIAnimated();
    }
  }
  #endregion

  #region Singletons
  public class GameSession : BaseMonoBehaviourSingletonStandard<GameSession>
  {
  }

  public class MusicPlayer : BaseMonoBehaviourSingletonPersistent<MusicPlayer>
  {
  }
  #endregion

  /// <summary>
  /// Plays the engine's part on the stand-in engine over a small scene of the library's classes.
  /// </summary>
  public static class Program
  {
    /// <summary>
    /// _singletons runs last because its scene load destroys the scene's non-persistent objects.
    /// </summary>
    public static void Main()
    {
      _gizmos();
      _toolDisableTransform();
      _lerpAndStateMachine();
      _panel();
      _singletons();
    }

    private static string _text(Vector3 vector)
    {
      return "(" + vector.x + ", " + vector.y + ", " + vector.z + ")";
    }

    private static void _gizmos()
    {
      GameObject cameraObject = new GameObject("Main Camera");
      Camera camera = cameraObject.AddComponent<Camera>();
      cameraObject.AddComponent<GizmoShowCamera>();
      camera.orthographic = true;
      camera.orthographicSize = 5F;
      camera.aspect = 2F;
      camera.nearClipPlane = 1F;
      camera.farClipPlane = 100F;
      camera.fieldOfView = 90F;
      cameraObject.SendMessage("OnDrawGizmos");
      // For a wire cube, from holds the centre and to the size. orthographicSize 5 with aspect 2
      // gives 20 by 10, and farClipPlane 100 gives a depth of 100 centred at z 50.
      Gizmos.Drawing cube = Gizmos.wireCubes[0];
      Console.WriteLine("GizmoShowCamera, orthographic: a wire cube centred at " + _text(cube.from) + " of size " + _text(cube.to));

      camera.orthographic = false;
      cameraObject.SendMessage("OnDrawGizmos");
      // Twelve lines, far plane first. fieldOfView 90 at distance 100 gives half sizes of 200 by
      // 100, so lines[0] runs from (-200, 100, 100) to (200, 100, 100).
      Console.WriteLine("GizmoShowCamera, perspective: " + Gizmos.lines.Count + " lines, the far plane's top edge from " + _text(Gizmos.lines[0].from) + " to " + _text(Gizmos.lines[0].to));

      // Without this, the 12 camera lines would come before the grid's 22 and shift its indices.
      Gizmos.lines.Clear();
      GameObject grid = new GameObject("Grid");
      grid.AddComponent<GizmoGridLines>();
      grid.SendMessage("Reset");
      grid.SendMessage("OnDrawGizmos");
      // Eleven lines along z come first, then eleven along x. lines[21] is the last row, from (0,
      // 1, 100) to (100, 1, 100) for a grid at the origin.
      Console.WriteLine("GizmoGridLines: " + Gizmos.lines.Count + " lines, the last from " + _text(Gizmos.lines[21].from) + " to " + _text(Gizmos.lines[21].to));
    }

    private static void _toolDisableTransform()
    {
      GameObject level = new GameObject("Level");
      level.transform.position = new Vector3(100F, 50F, -70F);
      level.AddComponent<ToolDisableTransform>();
      // Reset records (100, 50, -70) as the position that Update restores.
      level.SendMessage("Reset");
      level.transform.position = new Vector3(0F, 0F, 0F);
      Console.Write("ToolDisableTransform: moved by hand to " + _text(level.transform.position));
      level.SendMessage("Update");
      Console.WriteLine(", put back to " + _text(level.transform.position) + " by the next Update");
    }

    private static void _lerpAndStateMachine()
    {
      Lerp lerp = new Lerp();
      lerp.eventListenerAdd<LerpStateEvent>(delegate (LerpStateEvent eventData) { Console.WriteLine("Lerp: " + eventData.lerpState + " at " + eventData.lerpIncrement); });
      GameObject trafficLight = new GameObject("Traffic Light");
      // Starts at Red, the first value, so the four frames print Green, Amber, Red, Green.
      BaseFSMControllerCompRegular<LightModel, LightController, LightState> host = trafficLight.AddComponent<BaseFSMControllerCompRegular<LightModel, LightController, LightState>>();

      // At 0.5 per frame over a duration of 1, the lerp reports Update 0, 0.5 and 1, then Finished
      // 1.5 on the fourth frame.
      Time.deltaTime = 0.5F;
      lerp.start(1F);
      for (int frame = 1; frame <= 4; frame++)
      {
        lerp.update();
        trafficLight.SendMessage("Update");
        Console.WriteLine("Frame " + frame + ": the state machine's currentState is " + host.currentState);
      }
    }

    private static void _panel()
    {
      GameObject panel = new GameObject("Panel");
      RectTransform rectTransform = panel.AddComponent<RectTransform>();
      panel.AddComponent<BaseMVCUIModel>();
      PanelView view = panel.AddComponent<PanelView>();
      PanelController controller = panel.AddComponent<PanelController>();
      // Shown at x 3 and hidden at x 0, so each animation takes three frames from the start at x
      // 0.
      controller.setShowHidePositions(new Vector2(3F, 0F), new Vector2(0F, 0F));

      foreach (BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation buttonID in new[] { BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Next, BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Back })
      {
        view.eventDispatcherVToC.dispatch(new BaseMVCUIEventButtonNavigationPressed(buttonID));
        Console.WriteLine("Panel: " + buttonID + " pressed");
        while (view.isAnimatingShowHide)
        {
          panel.SendMessage("Update");
          Console.WriteLine("  frame: anchoredPosition " + _text(rectTransform.anchoredPosition) + ", visible " + view.isVisible);
        }
      }
    }

    private static void _singletons()
    {
      new GameObject("Game Session").AddComponent<GameSession>();
      new GameObject("Music Player").AddComponent<MusicPlayer>();
      Console.WriteLine("Singletons: " + GameSession.instance.name + " and " + MusicPlayer.instance.name + " found");
      SceneManager.LoadScene("Level 2");
      // FindObjectsOfType is used because GameSession.instance throws when none exists.
      Console.WriteLine("After a scene load: the standard one is gone: " + (Object.FindObjectsOfType<GameSession>().Length == 0) + "; the persistent one is still " + MusicPlayer.instance.name);
    }
  }
}
