using UnityEngine;
using UnityEngine.UI;

/**
 * Shows while loading the scene the model's info panel as a background, because the info panel
 * can be used as the loading screen.
 */
public class InfoPanelController : MonoBehaviour
{
    public GameObject infoPanelStart;
    public Image infoPanelImage;

    /// <summary>
    /// Replaces only the sprite; infoPanelStart keeps its scene setup.
    /// </summary>
    public void SetInfoPanelImage(Sprite modelImage)
    {
        infoPanelImage.sprite = modelImage;
    }
}
