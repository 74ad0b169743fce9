/*
 * Holds the footer hint texts for left click, right click and scroll, each with an icon shown only
 * while its text is non-empty, plus a plain info line. HandleStateChange loads all three hints for
 * the current camera state. Other scripts set a hint on pointer enter and erase it on exit.
 */
using System;
using TMPro;
using UnityEngine;

public class FooterLogger : MonoBehaviour
{
    public GameObject mouseLeftClickIcon;
    public GameObject mouseRightClickIcon;
    public GameObject mouseScrollIcon;
    public TextMeshProUGUI mouseLeftClickText;
    public TextMeshProUGUI mouseRightClickText;
    public TextMeshProUGUI mouseScrollText;
    public TextMeshProUGUI infoText;
    private GameController gameController;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        HandleStateChange();
    }

    public void HandleStateChange()
    {

        // Keys are CameraState_ plus the state, and the tuple order is left click, scroll, right
        // click; an unknown state leaves the current texts as they are.
        if (!MouseTooltips.mouseTooltip.TryGetValue("CameraState_" + gameController.cameraController.GetCameraState(), out Tuple<string, string, string> tooltip))
        {
            Debug.Log("Missing camerastate from mousetooltips, state: " + gameController.cameraController.GetCameraState());
        }
        else
        {
            SetMouseLeftClickText(tooltip.Item1);
            SetMouseScrollText(tooltip.Item2);
            SetMouseRightClickText(tooltip.Item3);
        }
    }

    public void ClearLog()
    {
        SetMouseLeftClickText("");
        mouseLeftClickIcon.SetActive(false);
        SetMouseRightClickText("");
        mouseRightClickIcon.SetActive(false);
        SetMouseScrollText("");
        mouseScrollIcon.SetActive(false);
    }

    public void EraseMouseLeftClickText(String text)
    {
        // Only clears text that still matches, so one element's exit does not wipe a hint that
        // another element has set since.
        if (mouseLeftClickText.text == text)
        {
            SetMouseLeftClickText("");
            mouseLeftClickIcon.SetActive(false);
        }
    }

    public void EraseMouseRightClickText(String text)
    {
        if (mouseRightClickText.text == text)
        {
            SetMouseRightClickText("");
            mouseRightClickIcon.SetActive(false);
        }
    }

    public void EraseMouseScrollText(String text)
    {
        if (mouseScrollText.text == text)
        {
            mouseScrollText.text = "";
            mouseScrollIcon.SetActive(false);
        }
    }

    public void EraseInfoText(String text)
    {
        if (infoText.text == text)
        {
            infoText.text = "";
        }
    }

    public void SetMouseLeftClickText(String text)
    {
        mouseLeftClickText.text = text;
        // text must not be null, and empty text hides the icon.
        mouseLeftClickIcon.SetActive(text.Length > 0);
    }

    public void SetMouseRightClickText(String text)
    {
        mouseRightClickText.text = text;
        mouseRightClickIcon.SetActive(text.Length > 0);
    }

    public void SetMouseScrollText(String text)
    {
        mouseScrollText.text = text;
        mouseScrollIcon.SetActive(text.Length > 0);
    }

    public void SetInfoText(String text)
    {
        // The info line has no icon to toggle.
        infoText.text = text;
    }
}
