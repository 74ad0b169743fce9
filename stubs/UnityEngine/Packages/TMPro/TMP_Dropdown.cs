// Stand-in for TextMeshPro's TMP_Dropdown: keeps its options and value, shows the chosen option in captionText, raises onValueChanged.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData()
            {
            }

            public OptionData(string text)
            {
                this.text = text;
            }

            public string text { get; set; }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        int valueField;

        // The text that shows the chosen option (an inspector reference; the scene sets it).
        public TMP_Text captionText;

        public List<OptionData> options { get; set; } = new List<OptionData>();
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        public int value
        {
            get { return valueField; }
            set { Set(value, true); }
        }

        public void SetValueWithoutNotify(int input)
        {
            Set(input, false);
        }

        public void ClearOptions()
        {
            options.Clear();
            valueField = 0;
            RefreshShownValue();
        }

        public void AddOptions(List<string> optionList)
        {
            foreach (string option in optionList) options.Add(new OptionData(option));
            RefreshShownValue();
        }

        public void RefreshShownValue()
        {
            if (captionText != null) captionText.text = valueField < options.Count ? options[valueField].text : "";
        }

        // As Unity: the value is kept within the options, the caption follows it, the event is raised on a change.
        void Set(int input, bool notify)
        {
            input = Math.Max(0, Math.Min(input, options.Count - 1));
            if (input == valueField) return;
            valueField = input;
            RefreshShownValue();
            if (notify) onValueChanged.Invoke(valueField);
        }
    }
}
