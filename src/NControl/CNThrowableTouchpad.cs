/*
 * Touchpad whose axis values keep moving after the finger lifts. Each frame they are scaled by
 * SpeedDecay and re-reported as movement. Once their squared length falls to 0.001 or below, they
 * snap to zero.
 */
using UnityEngine;

namespace NControl
{
    public class CNThrowableTouchpad : CNTouchpad
    {

        [SerializeField]
        [HideInInspector]
        private float _speedDecay = 0.90f;
        public float SpeedDecay
        {
            get { return _speedDecay; }
            set { _speedDecay = value; }
        }

        /// <summary>
        /// Lifting the finger does not clear the axis values, so the decay in Update can continue
        /// from them.
        /// </summary>
        protected override void ResetControlState()
        {
            IsCurrentlyTweaking = false;
            OnFingerLifted();
        }

        protected override void Update()
        {
            base.Update();

            if (CurrentAxisValues.sqrMagnitude <= 0.001f)
            {
                CurrentAxisValues = Vector2.zero;
                return;
            }

            CurrentAxisValues *= SpeedDecay;
            OnControllerMoved(CurrentAxisValues);
        }
    }
}
