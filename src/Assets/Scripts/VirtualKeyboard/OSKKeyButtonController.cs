/*
 * Colours an on-screen key, and an optional child renderer, for the idle, hover and pressed
 * states. PointerExit returns to pressed or idle according to the last SetButtonState call.
 */
using UnityEngine;

public class OSKKeyButtonController : MonoBehaviour {
    private new Renderer renderer;
    public Renderer rendererChild;
    private Color origColor, hoverColor, pressColor;
    private bool buttonDown = false;


    void Start() {
        Findable findable = GetComponentInChildren<Findable>();
        if (findable) {
            // A child with Findable replaces any renderer assigned in the inspector.
            rendererChild = findable.GetComponent<Renderer>();
        }
        renderer = GetComponent<Renderer>();
        origColor = renderer.material.color;
        // Hover lightens each channel by 0.2, so a grey of (0.3, 0.3, 0.3) becomes (0.5, 0.5,
        // 0.5).
        hoverColor = new Color(origColor.r + 0.2f, origColor.g + 0.2f, origColor.b + 0.2f);
        pressColor = new Color(0f, 0.4847312f, 1f);
        buttonDown = false;
    }

    public void SetButtonState(bool down) {
        buttonDown = down;
        // Reading renderer.material gives this renderer its own material instance, so colours set
        // here do not spread to other keys.
        renderer.material.color = down ? pressColor : origColor;
        if (rendererChild) {
            rendererChild.material.color = down ? pressColor : origColor;
        }
    }

    public void PointerEnter() {
        renderer.material.color = hoverColor;
        if (rendererChild) {
            rendererChild.material.color = hoverColor;
        }
    }

    public void PointerExit() {
        renderer.material.color = (buttonDown ? pressColor : origColor);
        if (rendererChild) {
            rendererChild.material.color = (buttonDown ? pressColor : origColor);
        }
    }
}
