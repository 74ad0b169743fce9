/*
 * Shows one of two texts on a TextMeshPro label: the plain label by default and the shifted label
 * while shift is down. OSKController reaches UpdateLabelShiftState by name through
 * BroadcastMessage, so renaming the method breaks that call.
 */
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

public class OSKCharController : MonoBehaviour {

    public string txtLabel;
    public string txtShiftLabel;
    private VirtualKeyboardController virtualKeyboard;
    private KeyboardInputControls inputActions;
    private TextMeshPro label;


    void Start()  {
        virtualKeyboard = FindObjectOfType<VirtualKeyboardController>();
        label = GetComponent<TextMeshPro>();
        label.text = txtLabel;
    }

    public void UpdateLabelShiftState(bool down) {
        label.text = down ? txtShiftLabel : txtLabel;
    }
}
