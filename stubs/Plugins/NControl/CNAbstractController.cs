// Stand-in for the NControl touch-controls plug-in (not its code): written from what the game's
// scripts call. A controller answers to the touch that begins inside its screen area.
using System;
using UnityEngine;

namespace NControl
{
    public abstract class CNAbstractController : MonoBehaviour
    {
        /// <summary>The screen area, in pixels, that the controller answers to.</summary>
        public Rect TouchZone;

        public event Action<CNAbstractController> FingerTouchedEvent;
        public event Action<CNAbstractController> FingerLiftedEvent;
        public event Action<Vector2, CNAbstractController> ControllerMovedEvent;

        protected Vector2 CurrentAxisValues { get; set; }
        protected bool IsCurrentlyTweaking { get; set; }
        int fingerId;

        public float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? CurrentAxisValues.x : axisName == "Vertical" ? CurrentAxisValues.y : 0f;
        }

        protected void OnFingerTouched() { if (FingerTouchedEvent != null) FingerTouchedEvent(this); }
        protected void OnFingerLifted() { if (FingerLiftedEvent != null) FingerLiftedEvent(this); }
        protected void OnControllerMoved(Vector2 axisValues) { if (ControllerMovedEvent != null) ControllerMovedEvent(axisValues, this); }

        protected virtual void ResetControlState()
        {
            IsCurrentlyTweaking = false;
            CurrentAxisValues = Vector2.zero;
            OnFingerLifted();
        }

        /// <summary>Takes a touch that begins inside the area, follows it while it is held, and
        /// resets when it lifts.</summary>
        protected virtual void Update()
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (!IsCurrentlyTweaking && touch.phase == TouchPhase.Began && TouchZone.Contains(touch.position))
                {
                    IsCurrentlyTweaking = true;
                    fingerId = touch.fingerId;
                    TouchBegan(touch);
                    OnFingerTouched();
                }
                else if (IsCurrentlyTweaking && touch.fingerId == fingerId)
                {
                    if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) ResetControlState();
                    else TouchHeld(touch);
                }
            }
        }

        protected virtual void TouchBegan(Touch touch) { }
        protected abstract void TouchHeld(Touch touch);
    }

    /// <summary>A button: pressed by a touch inside its area, moved each frame it is held.</summary>
    public class CNButton : CNAbstractController
    {
        protected override void TouchHeld(Touch touch) { OnControllerMoved(CurrentAxisValues); }
    }

    /// <summary>Follows its touch; each frame its movement, divided by Sensitivity pixels and held
    /// within -1..1, becomes the axes.</summary>
    public class CNTouchpad : CNAbstractController
    {
        public float Sensitivity = 10f;
        Vector2 last;

        protected override void TouchBegan(Touch touch) { last = touch.position; }

        protected override void TouchHeld(Touch touch)
        {
            Vector2 d = (touch.position - last) / Sensitivity;
            last = touch.position;
            CurrentAxisValues = new Vector2(Math.Clamp(d.x, -1f, 1f), Math.Clamp(d.y, -1f, 1f));
            OnControllerMoved(CurrentAxisValues);
        }
    }
}
