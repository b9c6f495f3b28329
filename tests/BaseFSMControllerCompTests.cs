using UnityEngine;

using Xunit;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity.Tests
{
  public enum TestState
  {
    Idle,
    Walking,
    Running
  }

  public class TestFSMModel : BaseFSMModel
  {
  }

  /// <summary>
  /// Moves one state on at each update until it runs.
  /// </summary>
  public class TestFSMController : BaseFSMController<TestFSMModel, TestFSMController, TestState>
  {
    public override void update()
    {
      if (stateCurrent != TestState.Running)
        _stateChange(stateCurrent + 1);
    }
  }

  public class BaseFSMControllerCompTests
  {
    [Fact]
    public void currentStateFollowsTheControllerOnEachUpdate()
    {
      GameObject gameObject = new GameObject("fsm");
      BaseFSMControllerCompRegular<TestFSMModel, TestFSMController, TestState> host = gameObject.AddComponent<BaseFSMControllerCompRegular<TestFSMModel, TestFSMController, TestState>>();
      Assert.NotNull(host.controller.model);
      Assert.Equal(TestState.Idle, host.currentState);

      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Walking, host.currentState);
      gameObject.SendMessage("Update");
      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Running, host.currentState);

      Object.Destroy(gameObject);
    }
  }
}
