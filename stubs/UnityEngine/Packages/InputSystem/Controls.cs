// Stand-in for Unity Input System's controls (UnityEngine.InputSystem.Controls): a button's press state per frame, an axis value.
namespace UnityEngine.InputSystem.Controls
{
    public class AxisControl
    {
        internal float value;

        public float ReadValue()
        {
            return value;
        }
    }

    public class Vector2Control
    {
        public AxisControl x { get; } = new AxisControl();
        public AxisControl y { get; } = new AxisControl();
    }

    public class ButtonControl
    {
        bool pressPending;  // went down since the last frame started

        public bool isPressed { get; private set; }

        // True during the frame that follows the press.
        public bool wasPressedThisFrame { get; private set; }

        internal void Press()
        {
            if (isPressed) return;
            isPressed = true;
            pressPending = true;
        }

        internal void Release()
        {
            isPressed = false;
        }

        internal void FrameStarted()
        {
            wasPressedThisFrame = pressPending;
            pressPending = false;
        }

        internal void FrameEnded()
        {
            wasPressedThisFrame = false;
        }
    }
}
