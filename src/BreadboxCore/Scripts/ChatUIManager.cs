using UnityEngine;

// Base of the UI panel managers (AboutPanelManager).
public class ChatUIManager : MonoBehaviour
{
}
