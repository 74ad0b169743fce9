/*
 * Loads the on-screen keyboard's key map for the current machine and its keyboard-mapping setting,
 * then serves each key's link list by key name. UpdateShiftState sends the shift state to every
 * child component that has UpdateLabelShiftState.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.InputSystem;

public class OSKController : MonoBehaviour {
    private GameController gameController;
    private Dictionary<string, KeyboardStructs.KeyLinkMap> keyLinks;

    void Start() {
        gameController = FindObjectOfType<GameController>();
        Debug.LogFormat("PC-keyboard layout is {0} ", Keyboard.current.keyboardLayout);
        keyLinks = KeyMapFinder.FindOSKeymap(
            gameController.props.GetMachineName(), 
            gameController.props.GetMachineProp(Properties.SettingsPropName.KEYBOARD_MAPPING)
        );
    }

    public void UpdateShiftState(bool down) {
        // RequireReceiver makes Unity log an error if no object in the hierarchy handles the
        // message.
        BroadcastMessage("UpdateLabelShiftState", down, SendMessageOptions.RequireReceiver);
    }

    /// <summary>
    /// Returns null when the map is not loaded, the key is absent or its list is empty;
    /// OSKKeyController then skips its link setup.
    /// </summary>
    public KeyboardStructs.OSKKeyLink[] FindOSKKeyLinkMapByKey(string key) {
        if (keyLinks != null) {
            if (keyLinks.TryGetValue(key, out var keyLinkMap)) {
                if ((keyLinkMap.oskKeyLinks != null) && (keyLinkMap.oskKeyLinks.Length > 0)) {
                    return keyLinkMap.oskKeyLinks;
                }
            }
        }
        Debug.Log("OSK keyLinks not found for key: " + key);
        return null;
    }
}
