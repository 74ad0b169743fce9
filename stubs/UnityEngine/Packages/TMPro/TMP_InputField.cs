// Stand-in for TextMeshPro's TMP_InputField: keeps its text and raises its events; the host types by setting text.
using System;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_InputField : Selectable
    {
        [Serializable]
        public class OnChangeEvent : UnityEvent<string>
        {
        }

        [Serializable]
        public class SubmitEvent : UnityEvent<string>
        {
        }

        string textValue = "";
        bool editing;

        // The text component that shows the text (an inspector reference; the scene sets it).
        public TMP_Text textComponent;

        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public SubmitEvent onEndEdit { get; set; } = new SubmitEvent();

        public string text
        {
            get { return textValue; }
            set
            {
                value = value ?? "";
                if (textValue == value) return;
                textValue = value;
                onValueChanged.Invoke(value);
            }
        }

        public void SetTextWithoutNotify(string input)
        {
            textValue = input ?? "";
        }

        // Editing starts.
        public void ActivateInputField()
        {
            editing = true;
        }

        // Editing ends: raises onEndEdit if it had started.
        public void DeactivateInputField(bool clearSelection = false)
        {
            if (!editing) return;
            editing = false;
            onEndEdit.Invoke(textValue);
        }
    }
}
