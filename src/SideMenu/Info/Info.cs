/*
 * Toggles the info panel between fully shown and hidden by setting its CanvasGroup alpha,
 * interactivity and raycast blocking, and mirrors that state into the side menu's background click
 * mask. Start finds the panel by name and hides it, so the first TogglePanel opens it.
 */
using UnityEngine;

public class Info : MonoBehaviour
{

    private GameController gameController;
    private SideMenuMainController sideMenuMainController;
    private CanvasGroup infoPanelCanvasGroup;
    public bool panelOpen;


    private void Start()
    {
        panelOpen = false;
        gameController = FindObjectOfType<GameController>();
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        infoPanelCanvasGroup = GameObject.Find("Info_Panel").GetComponent<CanvasGroup>();
        SetPanelActive(false);
    }

    public void TogglePanel()
    {
        SetPanelActive(!panelOpen);
    }

    public void SetPanelActive(bool active)
    {
        panelOpen = active;
        infoPanelCanvasGroup.alpha = active ? 1f : 0f;
        infoPanelCanvasGroup.interactable = active;
        infoPanelCanvasGroup.blocksRaycasts = active;
        sideMenuMainController.SetBackgroundClickMask(active);
    }
}
