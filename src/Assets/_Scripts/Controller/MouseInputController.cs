/*
 * Listens for mouse scroll through the Mouse map of the KeyboardInputControls actions. It stores
 * the last delta and turns each scroll inside the game window into GameController.ZoomIn or
 * ZoomOut. Other controllers read the stored delta through GetScrollDelta to decide whether to
 * zoom themselves.
 */
using UnityEngine;
using UnityEngine.InputSystem;

public class MouseInputController : MonoBehaviour
{
    private KeyboardInputControls inputActions;
    public Vector2 scrollDelta;
    private GameController gameController;

    private void OnEnable()
    {
        inputActions.Mouse.Enable();
    }

    private void OnDisable()
    {
        inputActions.Mouse.Disable();
    }

    /// <summary>
    /// Unity calls Awake before OnEnable, so inputActions exists by the time OnEnable enables the
    /// Mouse map.
    /// </summary>
    void Awake()
    {
        inputActions = new KeyboardInputControls();
        inputActions.Mouse.Scroll.performed += ctx => MouseScroll(ctx);
    }

    // Start is called before the first frame update
    void Start()
    {
        scrollDelta = Vector2.zero;
        gameController = FindObjectOfType<GameController>();
    }

    public void MouseScroll(InputAction.CallbackContext ctx)
    {
        // dont check for scroll events when mouse is not withing game window
        var mouseX = Mouse.current.position.x.ReadValue();
        var mouseY = Mouse.current.position.y.ReadValue();
        // A pointer position outside 0..Screen.width or 0..Screen.height means it is outside the
        // window. Such events are dropped, and scrollDelta keeps its previous value.
        if (mouseX < 0 || mouseX > Screen.width || mouseY < 0 || mouseY > Screen.height)
        {
            return;
        }

        scrollDelta = (Vector2)ctx.ReadValueAsObject();

        // A zero y, as in a purely horizontal scroll, takes the else branch and zooms out.
        if (scrollDelta.y > 0)
        {
            gameController.ZoomIn();
        }
        else
        {
            gameController.ZoomOut();
        }
    }

    public Vector2 GetScrollDelta()
    {
        return scrollDelta;
    }
}
