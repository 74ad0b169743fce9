/*
 * Shows an arrow mesh and a footer left-click hint while the pointer is over the side or back
 * panel arrow, but only when the camera is in its default view with its default animation; leaving
 * either arrow hides the mesh and clears the hint.
 */
using UnityEngine;

public class GuiArrowBehaviour : MonoBehaviour
{
    public MeshRenderer arrowMeshRenderer;
    private GameController gameController;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
    }

    public void PointerEnterSidePanelArrow()
    {
        if (gameController.cameraController.IsDefaultView() && gameController.cameraController.IsMainCameraDefaultAnim())
        {
            gameController.SetMouseLeftClickText("See the side panel");
            arrowMeshRenderer.enabled = true;
        }
    }

    public void PointerEnterBackPanelArrow()
    {
        if (gameController.cameraController.IsDefaultView() && gameController.cameraController.IsMainCameraDefaultAnim())
        {
            gameController.SetMouseLeftClickText("See the back panel");
            arrowMeshRenderer.enabled = true;
        }
    }

    public void PointerExit()
    {
        // Both texts are erased because either arrow may have set one, and each erase only clears
        // text that still matches.
        arrowMeshRenderer.enabled = false;
        gameController.EraseMouseLeftClickText("See the side panel");
        gameController.EraseMouseLeftClickText("See the back panel");
    }
}
