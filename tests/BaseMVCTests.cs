using System;
using System.Collections.Generic;

using UnityEngine;

using Xunit;

using FenleVo.Generic;

using Object = UnityEngine.Object;

namespace FenleVo.SeltetraUnity.Tests
{
  public class TestModel : BaseMVCModel
  {
  }

  public class TestView : BaseMVCView
  {
  }

  public class TestController : BaseMVCController<TestModel, TestView>
  {
  }

  /// <summary>
  /// Steps one unit along x toward its target each frame.
  /// </summary>
  public class TestUIView : BaseMVCUIView
  {
    protected override void _showAnimationUpdate() { _stepTo(_showPosition); }
    protected override void _hideAnimationUpdate() { _stepTo(_hidePosition); }

    private void _stepTo(Vector2 target)
    {
      Vector2 position = _rectTransform.anchoredPosition;
      // Math.Sign moves x one unit per frame, so show and hide x must be a whole number of units
      // apart for the equality below ever to hold.
      position.x += Math.Sign(target.x - position.x);
      _rectTransform.anchoredPosition = position;
      if (position.x == target.x)
        _showHideAnimationEnd();
    }
  }

  public enum TestButtonID
  {
    Play,
    Quit
  }

  public class BaseMVCTests
  {
    [Fact]
    public void controllerBindsItsModelAndViewAndDispatchersServeTheirListeners()
    {
      GameObject gameObject = new GameObject("mvc");
      TestModel model = gameObject.AddComponent<TestModel>();
      TestView view = gameObject.AddComponent<TestView>();
      // Added after its model and view, since its Awake looks them up on the same object.
      TestController controller = gameObject.AddComponent<TestController>();
      Assert.Same(model, controller.model);
      Assert.Same(view, controller.view);

      List<string> received = new List<string>();
      view.eventDispatcherVToC.listenerAdd<TestEventA>(delegate (TestEventA e) { received.Add("view"); });
      controller.eventDispatcherCToObservers.listenerAdd<TestEventA>(delegate (TestEventA e) { received.Add("controller"); });
      view.eventDispatcherVToC.dispatch(new TestEventA());
      controller.eventDispatcherCToObservers.dispatch(new TestEventA());
      // The order shows that each dispatch calls its listener before returning.
      Assert.Equal(new[] { "view", "controller" }, received);
      Object.Destroy(gameObject);
    }

    [Fact]
    public void aSecondModelOrViewMakesTheControllerAwakeThrow()
    {
      GameObject twoModels = new GameObject("two models");
      twoModels.AddComponent<TestModel>();
      twoModels.AddComponent<TestModel>();
      // Awake runs inside AddComponent, so the throw surfaces here.
      Assert.Throws<UnityException>(() => twoModels.AddComponent<TestController>());

      GameObject twoViews = new GameObject("two views");
      twoViews.AddComponent<TestView>();
      twoViews.AddComponent<TestView>();
      Assert.Throws<UnityException>(() => twoViews.AddComponent<TestController>());
      Object.Destroy(twoModels);
      Object.Destroy(twoViews);
    }

    [Fact]
    public void uiControllerShowsAndHidesTheViewInstantlyOrAnimated()
    {
      GameObject gameObject = new GameObject("panel");
      RectTransform rectTransform = gameObject.AddComponent<RectTransform>();
      gameObject.AddComponent<BaseMVCUIModel>();
      TestUIView view = gameObject.AddComponent<TestUIView>();
      BaseMVCUIController<BaseMVCUIModel, TestUIView> controller = gameObject.AddComponent<BaseMVCUIController<BaseMVCUIModel, TestUIView>>();
      // Show at x 2 and hide at x 0 are two whole units apart, so each animation takes two frames.
      controller.setShowHidePositions(new Vector2(2F, 0F), new Vector2(0F, 0F));

      // The AtSetPosition calls move the view and set its visibility at once, with no animation.
      controller.showUIAtSetPosition();
      Assert.Equal(new Vector2(2F, 0F), rectTransform.anchoredPosition);
      Assert.True(view.isVisible);
      controller.hideUIAtSetPosition();
      Assert.Equal(new Vector2(0F, 0F), rectTransform.anchoredPosition);
      Assert.False(view.isVisible);

      controller.showUIAnimated();
      gameObject.SendMessage("Update");
      Assert.Equal(1F, rectTransform.anchoredPosition.x);
      Assert.True(view.isAnimatingShowHide);
      // Mid-animation the view is not yet visible; isVisible turns true only when showing ends.
      Assert.False(view.isVisible);
      gameObject.SendMessage("Update");
      // The second frame reaches x 2 and ends the animation; the third finds nothing to do.
      gameObject.SendMessage("Update");
      Assert.Equal(2F, rectTransform.anchoredPosition.x);
      Assert.False(view.isAnimatingShowHide);
      Assert.True(view.isVisible);

      // Hiding takes the same two frames back to x 0, and the third Update again does nothing.
      controller.hideUIAnimated();
      gameObject.SendMessage("Update");
      gameObject.SendMessage("Update");
      gameObject.SendMessage("Update");
      Assert.Equal(0F, rectTransform.anchoredPosition.x);
      Assert.False(view.isAnimatingShowHide);
      Assert.False(view.isVisible);
      Object.Destroy(gameObject);
    }

    [Fact]
    public void buttonPressesReachTheListenersOfTheirOwnEventType()
    {
      EventsDispatcher dispatcher = EventsDispatcher.eventsDispatcherCreate("buttons");
      List<BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation> navigation = new List<BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation>();
      List<TestButtonID> other = new List<TestButtonID>();
      dispatcher.listenerAdd<BaseMVCUIEventButtonNavigationPressed>(delegate (BaseMVCUIEventButtonNavigationPressed e) { navigation.Add(e.buttonID); });
      // The generic button event is its own event type, so Quit reaches only this listener, while
      // the navigation listener sees only Next and Back.
      dispatcher.listenerAdd<BaseMVCUIEventButtonPressed<TestButtonID>>(delegate (BaseMVCUIEventButtonPressed<TestButtonID> e) { other.Add(e.buttonID); });

      dispatcher.dispatch(new BaseMVCUIEventButtonNavigationPressed(BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Next));
      dispatcher.dispatch(new BaseMVCUIEventButtonNavigationPressed(BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Back));
      dispatcher.dispatch(new BaseMVCUIEventButtonPressed<TestButtonID>(TestButtonID.Quit));
      Assert.Equal(new[] { BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Next, BaseMVCUIEventButtonNavigationPressed.EnumButtonIDsNavigation.Back }, navigation);
      Assert.Equal(new[] { TestButtonID.Quit }, other);
    }
  }
}
