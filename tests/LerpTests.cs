/*
 * Runs a Lerp for a number of update calls with Time.deltaTime fixed at 0.25 and records each
 * LerpStateEvent as its state and increment. The tests then check the exact sequence of events.
 * xUnit builds a new instance per test, so each test has a fresh Lerp and list.
 */
using System.Collections.Generic;

using UnityEngine;

using Xunit;

using FenleVo.Generic;

namespace FenleVo.SeltetraUnity.Tests
{
  public class LerpTests
  {
    private Lerp _lerp = new Lerp();
    private List<string> _received = new List<string>();

    public LerpTests()
    {
      Time.deltaTime = 0.25F;
    }

    private void _onLerpState(LerpStateEvent eventData)
    {
      _received.Add(eventData.lerpState + " " + eventData.lerpIncrement);
    }

    [Fact]
    public void lerpRunsFromStartedToFinishedOverItsDurationAndRestartsFromZero()
    {
      _lerp.eventListenerAdd<LerpStateEvent>(_onLerpState);
      _lerp.start(1F);
      for (int frame = 0; frame < 8; frame++)
        _lerp.update();
      // With duration 1, Started reports 0, the first update reports 0, and each later one adds
      // 0.25; the update that reaches 1.25 reports Finished, and the remaining two of the eight
      // updates report nothing.
      Assert.Equal(new[] { "Started 0", "Update 0", "Update 0.25", "Update 0.5", "Update 0.75", "Update 1", "Finished 1.25" }, _received);

      _received.Clear();
      // Restarting resets the increment to 0, and a duration of 2 halves each step to 0.25 / 2 =
      // 0.125.
      _lerp.start(2F);
      _lerp.update();
      _lerp.update();
      Assert.Equal(new[] { "Started 0", "Update 0", "Update 0.125" }, _received);
    }

    [Fact]
    public void stopEndsTheLerp()
    {
      _lerp.eventListenerAdd<LerpStateEvent>(_onLerpState);
      _lerp.start(1F);
      _lerp.update();
      _lerp.stop();
      for (int frame = 0; frame < 8; frame++)
        _lerp.update();
      // The single update reported 0 but had already advanced the increment, so Stopped carries
      // 0.25; the eight later updates add no events.
      Assert.Equal(new[] { "Started 0", "Update 0", "Stopped 0.25" }, _received);
    }

    [Fact]
    public void aRemovedListenerReceivesNothingMore()
    {
      // The delegate is held in a variable so the one passed to eventListenerRemove is the same
      // one that was added.
      EventsDispatcher.Callback<LerpStateEvent> listener = _onLerpState;
      _lerp.eventListenerAdd(listener);
      _lerp.eventListenerRemove(listener);
      _lerp.start(1F);
      _lerp.update();
      Assert.Empty(_received);
    }
  }
}
