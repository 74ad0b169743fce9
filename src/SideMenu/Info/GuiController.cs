using UnityEngine;


// Environment item with GUI buttons
// To disable hover texts on buttons, when panel or guide playing
public class GuiController : MonoBehaviour
{
    private GameController gameController;
    private bool visible;

    void Start()
    {
        SetGuiButtonsVisibility(true);
    }

    /// <summary>
    /// Inactive children are included, so buttons hidden earlier can be shown again. Only the first
    /// SphereCollider under each button is toggled.
    /// </summary>
    public void SetGuiButtonsVisibility(bool visible)
    {
        this.visible = visible;
        Activateable[] buttons = gameObject.GetComponentsInChildren<Activateable>(true);
        foreach (Activateable button in buttons)
        {
            SphereCollider collider = button.gameObject.GetComponentInChildren<SphereCollider>();
            if (collider)
            {
                collider.enabled = visible;
            }
            button.gameObject.SetActive(visible);
        }
    }
}
