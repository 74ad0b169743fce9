// Stand-in for Unity Input System's InputAction and InputActionMap: each action has one binding path; the host-driven devices fire the enabled ones.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        // The enabled actions, in the order they were enabled.
        static readonly List<InputAction> enabledActions = new List<InputAction>();

        readonly string binding;

        public InputAction(string name = null, string binding = null)
        {
            this.name = name;
            this.binding = binding;
        }

        public string name { get; }
        public bool enabled { get; private set; }

        public event Action<CallbackContext> started;
        public event Action<CallbackContext> performed;
        public event Action<CallbackContext> canceled;

        public void Enable()
        {
            if (enabled) return;
            enabled = true;
            enabledActions.Add(this);
        }

        public void Disable()
        {
            if (!enabled) return;
            enabled = false;
            enabledActions.Remove(this);
        }

        // A button bound to path went down: started, then performed.
        internal static void Press(string path, object value)
        {
            foreach (InputAction a in Bound(path))
            {
                a.started?.Invoke(new CallbackContext(value));
                a.performed?.Invoke(new CallbackContext(value));
            }
        }

        // A button bound to path went up: canceled.
        internal static void Release(string path, object value)
        {
            foreach (InputAction a in Bound(path)) a.canceled?.Invoke(new CallbackContext(value));
        }

        // A value bound to path changed: performed.
        internal static void Perform(string path, object value)
        {
            foreach (InputAction a in Bound(path)) a.performed?.Invoke(new CallbackContext(value));
        }

        // Control paths are compared without case, as Unity does ("<Keyboard>/leftShift" = "<Keyboard>/LeftShift").
        static List<InputAction> Bound(string path)
        {
            return enabledActions.FindAll(a => string.Equals(a.binding, path, StringComparison.OrdinalIgnoreCase));
        }

        public struct CallbackContext
        {
            readonly object value;

            internal CallbackContext(object value)
            {
                this.value = value;
            }

            public object ReadValueAsObject()
            {
                return value;
            }
        }
    }

    public class InputActionMap
    {
        readonly List<InputAction> actions = new List<InputAction>();

        public InputActionMap(string name)
        {
            this.name = name;
        }

        public string name { get; }

        public InputAction AddAction(string name, string binding)
        {
            InputAction action = new InputAction(name, binding);
            actions.Add(action);
            return action;
        }

        public InputAction FindAction(string actionName)
        {
            return actions.Find(a => a.name == actionName);
        }

        public void Enable()
        {
            foreach (InputAction a in actions) a.Enable();
        }

        public void Disable()
        {
            foreach (InputAction a in actions) a.Disable();
        }
    }
}
