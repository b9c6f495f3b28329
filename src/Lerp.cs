using UnityEngine;
using FenleVo.Generic;

namespace FenleVo.SeltetraUnity {
    /// <summary>
    /// Lerp
    /// NOTE: tracks a lerp increment from 0 to 1 over a given duration and dispatches state events.
    /// </summary>
    public class Lerp {
        #region NESTED TYPES
        /// <summary>
        /// EnumLerpState
        /// </summary>
        public enum EnumLerpState {
            Started,
            Finished,
            Stopped,
            Update
        }
        #endregion
        #region PRIVATE MEMBERS
        /// <summary>
        /// Listeners subscribe by event type, and every state change is sent as a LerpStateEvent.
        /// </summary>
        private EventsDispatcher _eventsDispatcher;
        private float _lerpDuration;
        private float _lerpIncrement;
        private float _lerpRate;
        private bool _isLerping;
        #endregion
        #region CONSTRUCTION
        public Lerp() {
            _lerpDuration = 0f;
            _lerpRate = 0f;
            _lerpIncrement = 0f;
            _isLerping = false;
            // init events dispatcher
            _eventsDispatcher = EventsDispatcher.eventsDispatcherCreate(GetType().Name);
        }
        #endregion
        #region PUBLIC METHODS
        /// <summary>
        /// Subscribes an event dispatcher to a given state change
        /// </summary>
        public void eventListenerAdd<TEvent>(EventsDispatcher.Callback<TEvent> listener) 
            where TEvent : LerpStateEvent {
            _eventsDispatcher.listenerAdd<TEvent>(listener);
        }
        /// <summary>
        /// Unsubscribes an event dispatcher from a given state change
        /// </summary>
        public void eventListenerRemove<TEvent>(EventsDispatcher.Callback<TEvent> listener) 
            where TEvent : LerpStateEvent {
            _eventsDispatcher.listenerRemove<TEvent>(listener);
        }
        /// <summary>
        /// start
        /// </summary>
        /// <param name="duration">duration of the lerp in seconds</param>
        public void start(float duration) {
            // Calling start again while running restarts from zero with the new duration.
            _isLerping = true;
            _lerpIncrement = 0f;
            _lerpDuration = duration;
            // The rate is the fraction advanced per second, e.g. a duration of 2 gives 0.5, so at
            // 60 frames per second each update adds about 0.0083. A duration of zero makes the
            // rate infinite.
            _lerpRate = 1f / _lerpDuration;
            // dispatch event
            _dispatchStarted();
        }
        /// <summary>
        /// stop the lerp
        /// </summary>
        public void stop() {
            _isLerping = false;
            _dispatchStopped();
        }
        /// <summary>
        /// must be called on update to advance the lerp
        /// </summary>
        public void update() {
            // should we be lerping?
            if(!_isLerping) {
                return;
            }
            // have we completed the desired lerp??
            if (_lerpIncrement > 1) {
                _isLerping = false;
                _dispatchFinished();
            }
            // else not complete
            else {
                // Update reports the value from before this frame's advance, so the first Update
                // carries 0.
                _dispatchUpdate();
                // Time.deltaTime makes progress follow real time instead of the frame count.
                _lerpIncrement += Time.deltaTime * _lerpRate;
            }
        }
        #endregion
        #region PRIVATE METHODS
        /// <summary>
        /// _dispatchStarted
        /// </summary>
        private void _dispatchStarted() {
            // Started always carries 0 because start resets the increment first.
            _eventsDispatcher.dispatch<LerpStateEvent>(new LerpStateEvent(EnumLerpState.Started, _lerpIncrement));
        }
        /// <summary>
        /// _dispatchFinished
        /// </summary>
        private void _dispatchFinished() {
            _eventsDispatcher.dispatch<LerpStateEvent>(new LerpStateEvent(EnumLerpState.Finished, _lerpIncrement));
        }
        /// <summary>
        /// _dispatchStopped
        /// </summary>
        private void _dispatchStopped() {
            _eventsDispatcher.dispatch<LerpStateEvent>(new LerpStateEvent(EnumLerpState.Stopped, _lerpIncrement));
        }
        /// <summary>
        /// _dispatchUpdate
        /// </summary>
        private void _dispatchUpdate() {
            _eventsDispatcher.dispatch<LerpStateEvent>(new LerpStateEvent(EnumLerpState.Update, _lerpIncrement));
        }
        #endregion
    }
    /// <summary>
    /// LerpStateEvent
    /// </summary>
    [EventType("LerpStateEvent")]
    public class LerpStateEvent : EventDataBase {
        #region PUBLIC MEMBERS
        /// <summary>
        /// lerpState
        /// </summary>
        public Lerp.EnumLerpState lerpState;
        /// <summary>
        /// lerpIncrement
        /// </summary>
        public float lerpIncrement;
        #endregion
        #region CONSTRUCTION
        /// <summary>
        /// EventData 
        /// </summary>
        public LerpStateEvent() : base(false) {
        }
        /// <summary>
        /// EventData 
        /// </summary>
        public LerpStateEvent(Lerp.EnumLerpState lerpState, float lerpIncrement) : base(false) {
            this.lerpState = lerpState;
            this.lerpIncrement = lerpIncrement;
        }
        #endregion
    }
}
