using System.Collections.Generic;
using System.Runtime.CompilerServices;

using UnityEngine;

using Xunit;

namespace FenleVo.SeltetraUnity.Tests
{
  /// <summary>
  /// Records which _subm override each message reached, and the argument it carried.
  /// </summary>
  public class TestMessageReceiver : BaseMonoBehaviour
  {
    public List<string> received = new List<string>();
    public List<object> arguments = new List<object>();

    /// <summary>
    /// CallerMemberName fills subm with the calling override's name, e.g. "_submUpdate", so each
    /// override records itself without naming it.
    /// </summary>
    private void _record([CallerMemberName] string subm = null) { received.Add(subm); }
    /// <summary>
    /// The argument comes first because the caller-info parameter is optional and so must be last.
    /// </summary>
    private void _record(object argument, [CallerMemberName] string subm = null) { received.Add(subm); arguments.Add(argument); }

    protected override void _submReset() { _record(); }
    protected override void _submAwake() { _record(); }
    protected override void _submOnEnable() { _record(); }
    protected override void _submStart() { _record(); }
    protected override void _submFixedUpdate() { _record(); }
    protected override void _submOnTriggerEnter(Collider collider) { _record(collider); }
    protected override void _submOnTriggerEnter2D(Collider2D collider2D) { _record(collider2D); }
    protected override void _submOnTriggerExit(Collider collider) { _record(collider); }
    protected override void _submOnTriggerExit2D(Collider2D collider2D) { _record(collider2D); }
    protected override void _submOnTriggerStay(Collider collider) { _record(collider); }
    protected override void _submOnTriggerStay2D(Collider2D collider2D) { _record(collider2D); }
    protected override void _submOnCollisionEnter(Collision collision) { _record(collision); }
    protected override void _submOnCollisionEnter2D(Collision2D collision2D) { _record(collision2D); }
    protected override void _submOnCollisionExit(Collision collision) { _record(collision); }
    protected override void _submOnCollisionExit2D(Collision2D collision2D) { _record(collision2D); }
    protected override void _submOnCollisionStay(Collision collision) { _record(collision); }
    protected override void _submOnCollisionStay2D(Collision2D collision2D) { _record(collision2D); }
    protected override void _submOnMouseDown() { _record(); }
    protected override void _submOnMouseDrag() { _record(); }
    protected override void _submOnMouseEnter() { _record(); }
    protected override void _submOnMouseExit() { _record(); }
    protected override void _submOnMouseOver() { _record(); }
    protected override void _submOnMouseUp() { _record(); }
    protected override void _submOnMouseUpAsButton() { _record(); }
    protected override void _submUpdate() { _record(); }
    protected override void _submLateUpdate() { _record(); }
    protected override void _submOnWillRenderObject() { _record(); }
    protected override void _submOnPreCull() { _record(); }
    protected override void _submOnBecomeVisible() { _record(); }
    protected override void _submOnBecomeInvisible() { _record(); }
    protected override void _submOnPreRender() { _record(); }
    protected override void _submOnRenderObject() { _record(); }
    protected override void _submOnPostRender() { _record(); }
    protected override void _submRenderImage() { _record(); }
    protected override void _submOnDrawGizmos() { _record(); }
    protected override void _submOnGUI() { _record(); }
    protected override void _submOnAppliationPause() { _record(); }
    protected override void _submOnDisable() { _record(); }
    protected override void _submOnDestroy() { _record(); }
    protected override void _submOnApplicationQuit() { _record(); }
  }

  public class BaseMonoBehaviourTests
  {
    [Fact]
    public void messagesSentByTheEngineNamesReachTheirSubmOverrides()
    {
      GameObject gameObject = new GameObject("receiver");
      TestMessageReceiver receiver = gameObject.AddComponent<TestMessageReceiver>();
      // AddComponent alone sends Awake then OnEnable; Start is not among them.
      Assert.Equal(new[] { "_submAwake", "_submOnEnable" }, receiver.received);

      // Each of these reaches the override named "_subm" followed by the message, with no
      // argument.
      string[] messages = { "Reset", "Awake", "OnEnable", "Start", "FixedUpdate", "OnMouseDown", "OnMouseDrag", "OnMouseEnter",
        "OnMouseExit", "OnMouseOver", "OnMouseUp", "OnMouseUpAsButton", "Update", "LateUpdate", "OnWillRenderObject", "OnPreCull",
        "OnPreRender", "OnRenderObject", "OnPostRender", "OnDrawGizmos", "OnGUI", "OnDisable", "OnDestroy", "OnApplicationQuit" };
      foreach (string message in messages)
      {
        // Cleared each time so exactly one entry is expected, even for Awake and OnEnable when
        // sent again.
        receiver.received.Clear();
        gameObject.SendMessage(message);
        Assert.Equal(new[] { "_subm" + message }, receiver.received);
      }

      // Messages whose _subm override is named otherwise, some with the argument the engine sends.
      object[][] renamed = {
        new object[] { "OnBecameVisible", null, "_submOnBecomeVisible" },
        new object[] { "OnBecameInvisible", null, "_submOnBecomeInvisible" },
        new object[] { "OnApplicationPause", true, "_submOnAppliationPause" },
        new object[] { "OnRenderImage", new RenderTexture(), "_submRenderImage" } };
      // These four reach overrides not named "_subm" plus the message. Only the name is checked,
      // since those overrides take no argument.
      foreach (object[] message in renamed)
      {
        receiver.received.Clear();
        gameObject.SendMessage((string)message[0], message[1]);
        Assert.Equal(new[] { (string)message[2] }, receiver.received);
      }

      Collider collider = new Collider();
      Collider2D collider2D = new Collider2D();
      Collision collision = new Collision();
      Collision2D collision2D = new Collision2D();
      // The same collider or collision object is shared by the enter, exit and stay messages of
      // its kind.
      object[][] physics = {
        new object[] { "OnTriggerEnter", collider }, new object[] { "OnTriggerEnter2D", collider2D },
        new object[] { "OnTriggerExit", collider }, new object[] { "OnTriggerExit2D", collider2D },
        new object[] { "OnTriggerStay", collider }, new object[] { "OnTriggerStay2D", collider2D },
        new object[] { "OnCollisionEnter", collision }, new object[] { "OnCollisionEnter2D", collision2D },
        new object[] { "OnCollisionExit", collision }, new object[] { "OnCollisionExit2D", collision2D },
        new object[] { "OnCollisionStay", collision }, new object[] { "OnCollisionStay2D", collision2D } };
      foreach (object[] message in physics)
      {
        receiver.received.Clear();
        // Arguments are cleared too, so Assert.Single sees only this message's value.
        receiver.arguments.Clear();
        gameObject.SendMessage((string)message[0], message[1]);
        Assert.Equal(new[] { "_subm" + message[0] }, receiver.received);
        // Assert.Same checks that the override got the very object sent, not just an equal one.
        Assert.Same(message[1], Assert.Single(receiver.arguments));
      }

      Object.Destroy(gameObject);
    }
  }
}
