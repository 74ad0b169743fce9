/*
 * Drives the main camera through an Animator whose integer parameter CameraState is the only
 * record of the current view. Focus methods read that parameter, pick the next view and write it,
 * and the animator then plays the move. FocusMonitor and FocusKeyboard also set animRunning and
 * refuse further moves until an animation event, relayed by MainCameraController, calls
 * SetAnimRunning(false). That call also runs the default-view post actions when the move ended
 * there.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Animator mainCameraAnim;
    public GameObject mainCamera;
    /// <summary>
    /// True from the start of a guarded move until SetAnimRunning(false); while it is set,
    /// DefaultCameraView, FocusMonitor and FocusKeyboard do nothing.
    /// </summary>
    public bool animRunning;

    private GameController gameController;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        animRunning = false;
    }

    public void DefaultCameraView()
    {
        if (animRunning)
            return;
        if (!IsDefaultView())
        {
            // Post actions run here before the state change; SetAnimRunning(false) also runs them
            // whenever an animation finishes in the default view.
            gameController.ReturnToDefaultViewPostActions();
            SetCameraState(CameraState.defaultView);
        }
    }

    public bool IsMainCameraDefaultAnim()
    {
        // Checks layer 0 only; either of the two default clip names counts.
        var currentStateInfo = mainCameraAnim.GetCurrentAnimatorStateInfo(0);
        return currentStateInfo.IsName("MainCameraDefault") || currentStateInfo.IsName("PetMainCameraDefault");
    }

    public bool FocusMonitor()
    {
        if (animRunning)
            return false;
        // Cycle: default to monitor, monitor to monitorZoom and back, keyboard or keyboardZoom to
        // monitor; any other view returns false without moving.
        if (IsDefaultView())
        {
            animRunning = true;
            SetCameraState(CameraState.monitor);
            return true;
        } else if (IsMonitorView())
        {
            animRunning = true;
            SetCameraState(CameraState.monitorZoom);
            return true;
        } else if (IsCameraState(CameraState.monitorZoom))
        {
            animRunning = true;
            SetCameraState(CameraState.monitor);
            return true;
        } else if (IsKeyboardView() || IsCameraState(CameraState.keyboardZoom))
        {
            animRunning = true;
            SetCameraState(CameraState.monitor);
            return true;
        } 
        return false;
    }

    public bool FocusKeyboard(bool zoomIn)
    {
        if (animRunning)
            return false;
        // Default goes to keyboard, keyboard or monitor to keyboardZoom, and keyboardZoom back to
        // keyboard; zoomIn only matters from the cassette view, where it picks keyboardCloseZoom
        // over keyboard.
        if (IsDefaultView())
        {
            animRunning = true;
            SetCameraState(CameraState.keyboard);
            return true;
        }
        if (IsCameraState(CameraState.keyboard) || IsCameraState(CameraState.monitor))
        {
            animRunning = true;
            SetCameraState(CameraState.keyboardZoom);
            return true;
        }
        if (IsCameraState(CameraState.cassetteUnit) && gameController.props.IsMachinePet2001_8())
        {
            animRunning = true;
            SetCameraState(zoomIn ? CameraState.keyboardCloseZoom : CameraState.keyboard);
            return true;
        }
        if (IsCameraState(CameraState.keyboardZoom))
        {
            animRunning = true;
            SetCameraState(CameraState.keyboard);
            return true;
        }
        return false;
    }

    /// <summary>
    /// The side, back, disk drive and joystick focus methods act only from the default view and
    /// neither check nor set animRunning.
    /// </summary>
    public void FocusKeyboardRightSide()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.keyboardRight);
        }
    }

    public void FocusKeyboardLeftSide()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.keyboardLeft);
        }
    }

    public void FocusComputerBackSide()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.computerBack);
        }
    }

    public void FocusRearLeftSide()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.machineRearLeft);
        }
    }

    public bool FocusCassetteUnit()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.cassetteUnit);
            return true;
        }

        // Besides the default view, the cassette unit is reachable from the keyboard views only
        // when IsMachinePet2001_8 is true.
        if (gameController.props.IsMachinePet2001_8() && 
            (IsKeyboardView() || IsCameraState(CameraState.keyboardZoom)))
        {
            SetCameraState(CameraState.cassetteUnit);
            return true;
        }
        return false;
    }

    public void FocusDiskDrive()
    {
        if (IsCameraState(CameraState.defaultView))
        {
            SetCameraState(CameraState.diskDrive);
        }
    }

    public void FocusJoystick1()
    {
        if (IsDefaultView())
        {
            SetCameraState(CameraState.joystick1);
        }
    }

    public bool IsDefaultView()
    {
        return IsCameraState(CameraState.defaultView);
    }

    public bool IsKeyboardView()
    {
        return IsCameraState(CameraState.keyboard);
    }

    public bool IsMonitorView()
    {
        return IsCameraState(CameraState.monitor);
    }

    public bool IsCassetteView()
    {
        return IsCameraState(CameraState.cassetteUnit);
    }

    private bool ClickOnEmptyArea()
    {
        RaycastHit hit;
        // A ray that hits nothing within 10000 units counts as empty, as does a hit on TablePlane.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 10000f))
        {
            GameObject hitGameObject = hit.transform.gameObject;
            if (hitGameObject != null)
            {
                Debug.Log("Clicked on " + hitGameObject.name);
                if (hitGameObject.name == "TablePlane")
                {
                    return true;
                }
                return false;
            }
        }
        return true;
    }

    private void SetCameraState(CameraState cameraState)
    {
        // Writes the parameter immediately, so IsCameraState sees the new view in the same frame,
        // before the animation plays.
        mainCameraAnim.SetInteger("CameraState", (int)cameraState);
    }

    /// <summary>
    /// Int overload for callers that hold only a number, such as MainCameraController; values are
    /// not checked against CameraState.
    /// </summary>
    public void SetCameraState(int state)
    {
        mainCameraAnim.SetInteger("CameraState", state);
    }

    public CameraState GetCameraState()
    {
        // An int with no matching CameraState member still casts and just matches no named state.
        return (CameraState)mainCameraAnim.GetInteger("CameraState");
    }

    public bool IsCameraState(CameraState cameraState)
    {
        return cameraState == GetCameraState();
    }

    public void SetAnimRunning(bool isRunning)
    {
        animRunning = isRunning;
        // Ending an animation in the default view triggers the default-view post actions.
        if (!animRunning && IsDefaultView())
        {
            gameController.ReturnToDefaultViewPostActions();
        }
    }
}
