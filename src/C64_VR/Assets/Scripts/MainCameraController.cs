/*
 * Relays animation-clip calls to the scene's CameraController: state numbers pass through
 * unchanged, and the finished call clears its animation-running flag.
 */
using UnityEngine;

public class MainCameraController : MonoBehaviour
{
    private CameraController cameraController;

    private void Start()
    {
        cameraController = FindObjectOfType<CameraController>();
    }

    // Methods used from animation clips!
    public void SetCameraState(int state)
    {
        cameraController.SetCameraState(state);
    }

    public void SetAnimIsFinished()
    {
        cameraController.SetAnimRunning(false);
    }
}
