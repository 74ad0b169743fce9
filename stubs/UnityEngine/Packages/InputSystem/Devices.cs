// Stand-in for Unity Input System's devices (InputSystem, InputDevice, Keyboard, Mouse): the host plugs devices in and presses keys and buttons.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    public enum InputDeviceChange
    {
        Added,
        Disconnected
    }

    public class InputDevice
    {
        internal InputDevice(string name)
        {
            this.name = name;
        }

        public string name { get; }
    }

    public static class InputSystem
    {
        public static event Action<InputDevice, InputDeviceChange> onDeviceChange;

        // Host: a device (a game controller, say) is plugged in.
        public static InputDevice AddDevice(string name)
        {
            InputDevice device = new InputDevice(name);
            DeviceChanged(device, InputDeviceChange.Added);
            return device;
        }

        // Host: the device is unplugged; the code hears Disconnected, as when a cable is pulled.
        public static void RemoveDevice(InputDevice device)
        {
            DeviceChanged(device, InputDeviceChange.Disconnected);
        }

        // Each listener in turn; one that throws is logged and the others still hear the change, as in Unity.
        static void DeviceChanged(InputDevice device, InputDeviceChange change)
        {
            foreach (Action<InputDevice, InputDeviceChange> listener in onDeviceChange?.GetInvocationList() ?? new Delegate[0])
            {
                try
                {
                    listener(device, change);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }

    public class Keyboard : InputDevice
    {
        readonly HashSet<Key> pressed = new HashSet<Key>();

        Keyboard() : base("Keyboard")
        {
        }

        public static Keyboard current { get; } = new Keyboard();

        // The host's Windows keyboard layout id (KLID).
        public string keyboardLayout { get; set; } = "00000409";

        // Host: the key goes down (a key already down is ignored).
        public void Press(Key key)
        {
            if (!pressed.Add(key)) return;
            InputAction.Press(Path(key), 1f);
            Host.QueueEvent(new Event { type = EventType.KeyDown, keyCode = ToKeyCode(key) });
        }

        // Host: the key goes up (a key not down is ignored).
        public void Release(Key key)
        {
            if (!pressed.Remove(key)) return;
            InputAction.Release(Path(key), 0f);
            Host.QueueEvent(new Event { type = EventType.KeyUp, keyCode = ToKeyCode(key) });
        }

        // The key's control path: "<Keyboard>/a", "<Keyboard>/leftShift", "<Keyboard>/1".
        static string Path(Key key)
        {
            if (key >= Key.Digit1 && key <= Key.Digit0) return "<Keyboard>/" + (key - Key.Digit1 + 1) % 10;
            return "<Keyboard>/" + key;
        }

        // The IMGUI key code of the key (F11 -> KeyCode.F11, Digit1 -> Alpha1, NumpadEnter -> KeypadEnter), None for OEM1.
        static KeyCode ToKeyCode(Key key)
        {
            string name = key == Key.Enter ? "Return" : key.ToString().Replace("Digit", "Alpha").Replace("Numpad", "Keypad").Replace("Ctrl", "Control");
            return Enum.TryParse(name, true, out KeyCode code) ? code : KeyCode.None;
        }
    }

    public class Mouse : InputDevice
    {
        Mouse() : base("Mouse")
        {
        }

        public static Mouse current { get; } = new Mouse();

        static Mouse()
        {
            Host.FrameStarted += () => { current.leftButton.FrameStarted(); current.rightButton.FrameStarted(); };
            Host.FrameEnded += () => { current.leftButton.FrameEnded(); current.rightButton.FrameEnded(); };
        }

        public ButtonControl leftButton { get; } = new ButtonControl();
        public ButtonControl rightButton { get; } = new ButtonControl();
        public Vector2Control position { get; } = new Vector2Control();

        // Host: the pointer moves to (x, y) in screen pixels.
        public void SetPosition(float x, float y)
        {
            position.x.value = x;
            position.y.value = y;
        }

        // Host: button 0 (left) or 1 (right) goes down.
        public void PressButton(int button)
        {
            (button == 0 ? leftButton : rightButton).Press();
        }

        // Host: button 0 (left) or 1 (right) goes up.
        public void ReleaseButton(int button)
        {
            (button == 0 ? leftButton : rightButton).Release();
        }

        // Host: the wheel turns by y (positive: away from the user).
        public void Scroll(float y)
        {
            InputAction.Perform("<Mouse>/scroll", new Vector2(0f, y));
        }
    }
}
