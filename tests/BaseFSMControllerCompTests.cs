using UnityEngine;

using Xunit;

using FenleVo.Generic;

using StandardHost = FenleVo.SeltetraUnity.BaseFSMControllerCompSingletonStandard<FenleVo.SeltetraUnity.Tests.TestFSMModel, FenleVo.SeltetraUnity.Tests.TestFSMController, FenleVo.SeltetraUnity.Tests.TestState>;
using PersistentHost = FenleVo.SeltetraUnity.BaseFSMControllerCompSingletonPersistant<FenleVo.SeltetraUnity.Tests.TestFSMModel, FenleVo.SeltetraUnity.Tests.TestFSMController, FenleVo.SeltetraUnity.Tests.TestState>;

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
      // Running is the last value, so this guard keeps stateCurrent + 1 inside the enum. Once
      // Running, the state stays put.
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
      // AddComponent alone builds the controller and its model.
      Assert.NotNull(host.controller.model);
      // The machine starts at the first enum value.
      Assert.Equal(TestState.Idle, host.currentState);

      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Walking, host.currentState);
      gameObject.SendMessage("Update");
      // The third Update finds Running already and leaves it.
      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Running, host.currentState);

      Object.Destroy(gameObject);
    }

    [Fact]
    public void singletonHostsAreReachedThroughInstance()
    {
      GameObject gameObject = new GameObject("fsm singletons");
      gameObject.AddComponent<StandardHost>();
      // Both hosts sit on one object, so each SendMessage below updates both controllers.
      gameObject.AddComponent<PersistentHost>();

      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Walking, StandardHost.instance.currentState);
      Assert.Equal(TestState.Walking, PersistentHost.instance.currentState);
      gameObject.SendMessage("Update");
      Assert.Equal(TestState.Running, StandardHost.instance.currentState);
      Assert.Equal(TestState.Running, PersistentHost.instance.currentState);

      // Clears each host's instance before the object goes, so a later lookup searches again.
      gameObject.SendMessage("OnApplicationQuit");
      Object.Destroy(gameObject);
    }
  }
}
