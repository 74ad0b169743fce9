// Stand-in for Unity's Behaviour and MonoBehaviour: enabled state, coroutines and Invoke; the Host runs their messages.
using System.Collections;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool enabledFlag = true;
        internal bool awoken;   // Awake has run
        internal bool live;     // OnEnable has run and OnDisable not since
        internal bool started;  // Start has run

        public bool enabled
        {
            get { return enabledFlag; }
            set
            {
                if (enabledFlag == value) return;
                enabledFlag = value;
                if (awoken && gameObject.activeInHierarchy) Host.SetLive(this, value);
            }
        }

        /// <summary>
        /// Internal here, where Unity's Behaviour.isActiveAndEnabled is public.
        /// </summary>
        internal bool isActiveAndEnabled { get { return !destroyed && live; } }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
        public void StopCoroutine(IEnumerator routine) { Host.StopCoroutines(c => c.owner == this && c.routine == routine); }
        public void StopCoroutine(Coroutine routine) { Host.StopCoroutines(c => c == routine); }
        public void StopAllCoroutines() { Host.StopCoroutines(c => c.owner == this); }

        public void Invoke(string methodName, float time) { Host.Invoke(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.Invoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Host.invokes.RemoveAll(i => i.owner == this); }
    }
}
