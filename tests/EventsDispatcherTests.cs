/*
 * Checks that a dispatcher made by eventsDispatcherCreate calls only the listeners added for the
 * dispatched event's class, in the order they were added, and stops calling a listener once it is
 * removed. The two event classes carry different EventType names so that a listener of one type
 * can be seen not to fire for the other.
 */
using System.Collections.Generic;

using Xunit;

using FenleVo.Generic;

// The stand-in engine's scene is static, so no two test classes may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenleVo.SeltetraUnity.Tests
{
  [EventType("TestEventA")]
  public class TestEventA : EventDataBase
  {
    public TestEventA() : base(false) { }
  }

  [EventType("TestEventB")]
  public class TestEventB : EventDataBase
  {
    public TestEventB() : base(false) { }
  }

  public class EventsDispatcherTests
  {
    [Fact]
    public void dispatchReachesEveryListenerOfItsEventTypeUntilRemoved()
    {
      EventsDispatcher dispatcher = EventsDispatcher.eventsDispatcherCreate("test");
      List<string> received = new List<string>();
      // Each listener appends its own name to received, so the list shows which listeners ran and
      // in what order; first is kept in a variable so the same delegate can be passed to
      // listenerRemove later.
      EventsDispatcher.Callback<TestEventA> first = delegate (TestEventA e) { received.Add("first"); };
      EventsDispatcher.Callback<TestEventA> second = delegate (TestEventA e) { received.Add("second"); };

      // With no listener nothing happens.
      dispatcher.dispatch(new TestEventA());
      dispatcher.listenerAdd(first);
      dispatcher.listenerAdd(second);
      // This TestEventB listener must not run on a TestEventA dispatch, and the missing "b" in the
      // next assertion checks exactly that.
      dispatcher.listenerAdd<TestEventB>(delegate (TestEventB e) { received.Add("b"); });
      dispatcher.dispatch(new TestEventA());
      // The expected order is the order in which the listeners were added.
      Assert.Equal(new[] { "first", "second" }, received);

      received.Clear();
      // Only first is removed, so second must still be called.
      dispatcher.listenerRemove(first);
      dispatcher.dispatch(new TestEventA());
      Assert.Equal(new[] { "second" }, received);

      // Another dispatcher of the same name shares no listeners.
      received.Clear();
      EventsDispatcher.eventsDispatcherCreate("test").dispatch(new TestEventA());
      Assert.Empty(received);
    }
  }
}
