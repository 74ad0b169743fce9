/*
 * Adds no members of its own; all behaviour comes from ChatUIManager.
 */
using UnityEngine;

public class AboutPanelManager : ChatUIManager
{
}
