// Stand-in for Unity's Animator: keeps its parameters and the state last played; nothing animates (the host calls animation events itself).
using System.Collections.Generic;

namespace UnityEngine
{
    public class RuntimeAnimatorController : Object { }

    public struct AnimatorStateInfo
    {
        internal string state;
        public bool IsName(string name) { return state == name; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }

        // Host: the state last given to Play, and whether a trigger is set and not yet reset.
        public string CurrentState { get; private set; }
        public bool IsTriggerSet(string name) { return Get(name, false); }

        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters[name] = false; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return Get(name, false); }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return Get(name, 0); }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public float GetFloat(string name) { return Get(name, 0f); }

        public void Play(string stateName) { CurrentState = stateName; }
        /// <summary>
        /// The layer and normalizedTime are ignored; only the name is recorded.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { CurrentState = stateName; }

        /// <summary>
        /// Always false here, whereas Unity reports true while a layer is blending between states.
        /// </summary>
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = CurrentState }; }

        T Get<T>(string name, T fallback)
        {
            object value;
            return parameters.TryGetValue(name, out value) && value is T ? (T)value : fallback;
        }
    }
}
