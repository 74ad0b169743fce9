/*
 * Handles one model entry in the menu. Selecting it stores its ModelInfo and picture on
 * MainController and starts the scene transition, while DisplayInfo shows the model info panel
 * with the info image.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComputerItemController : MonoBehaviour
{
    public MainController mainController;
    public ModelInfo modelProperties;
    public Image modelImage;
    public Image infoImage;

    public void Select()
    {
        mainController.SetModelProperties(modelProperties, modelImage.sprite);
        mainController.StartScene();
    }

    public void DisplayInfo()
    {
        mainController.SetModelProperties(modelProperties, infoImage.sprite);
        mainController.DisplayModelInfoPanel();
    }
}
