// Stand-in for TextMeshPro's text components (TMPro TMP_Text, TextMeshProUGUI, TextMeshPro): they keep what they would show.
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        public virtual string text { get; set; } = "";

        public void SetText(string sourceText, bool syncTextInputBox = true)
        {
            text = sourceText;
        }
    }

    // Text on a UI canvas.
    public class TextMeshProUGUI : TMP_Text
    {
    }

    // Text in the 3D scene.
    public class TextMeshPro : TMP_Text
    {
    }
}
