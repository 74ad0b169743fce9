/*
 * Cartridge prop with an integer state kept both in a field and in the animator's State parameter.
 * The state is read from the CART1_ATTACHED machine property at Start and written back whenever
 * SetCartState runs. Clicks only fire the animator's Action trigger. SetCartState stores the new
 * state, recomputes the attached property and maintains the right-click prompt. The label,
 * spotlights, highlights, cursor and attach/detach sounds are handled by separate calls.
 */
using System.Globalization;
using TMPro;
using UnityEngine;

public class CartridgeController : MonoBehaviour
{
    public Animator animatorController;
    public TMP_Text cartLabelTextField;
    public GameObject cartElements;

    private GameController gameController;
    private ActiveCart activeCart;

    public Light spotLight1;
    public Light spotLight2;
    public Light spotLight3;

    [SerializeField]
    private MeshHighlighter meshHighlighterTop;
    [SerializeField]
    private MeshHighlighter meshHighlighterBottom;

    /// <summary>
    /// 0 on the table, 1 picked up, 2 attached, 11 set when returning it to the table; only 2
    /// counts as attached.
    /// </summary>
    public int state;

    private void Start()
    {
        gameController = FindObjectOfType<GameController>();
        activeCart = FindObjectOfType<ActiveCart>();
        UpdateCartLabel();
        bool cart1AttachedProp = gameController.props.IsMachinePropTrue(Properties.PropName.CART1_ATTACHED);
        // A saved attachment starts in state 2 and jumps straight to the Attached clip without
        // playing the attach animation.
        state = cart1AttachedProp ? 2 : 0;
        animatorController.SetInteger("State", state);
        if (cart1AttachedProp)
        {
            animatorController.Play("Attached");
        }
        SetSpotlightsOn(false);
    }

    public bool IsCartAttached()
    {
        return state == 2;
    }

    public void UpdateCartLabel()
    {
        // Without an ActiveCart in the scene, the label keeps its current text.
        if (activeCart)
        {
            string cartLabel = "";
            if (activeCart.HasActiveCart())
            {
                // Lower-cased then title-cased, so a file named SUPER GAME becomes Super Game; the
                // label is empty when no cart is active.
                cartLabel = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(activeCart.mediaFile.name.ToLower());
            }
            cartLabelTextField.text = cartLabel;
        }
    }

    public void SetVisibility(bool visible)
    {
        cartElements.SetActive(visible);
    }

    public void OnClick()
    {
        SetMouseTooltipText(false);
        // No state changes here; only the trigger is fired.
        animatorController.SetTrigger("Action");
    }

    public void SetCartState(int state)
    {
        this.state = state;
        animatorController.SetInteger("State", state);
        // Recomputes the property on every state change, so any state other than 2 stores False.
        AttachCart();
        // Erased first so the prompt never stacks, then re-added only while the cart is held in
        // state 1.
        gameController.EraseMouseRightClickText("Put the cartridge back on the table");
        if (state == 1)
        {
            gameController.SetMouseRightClickText("Put the cartridge back on the table");
        }
    }

    public void AttachCart()
    {
        // Attached only in state 2 with a cart file active; the bool is stored as the string True
        // or False.
        bool isAttached = IsCartAttached() && activeCart.HasActiveCart();
        gameController.props.SetMachineProp(Properties.PropName.CART1_ATTACHED, isAttached.ToString());
    }

    public void DetachCart()
    {
        gameController.props.SetMachineProp(Properties.PropName.CART1_ATTACHED, false.ToString());
    }

    public void PutCartBackToTable()
    {
        if (state == 1)
        {
            // Acts only from state 1; state 11 also rewrites CART1_ATTACHED as False through
            // AttachCart.
            SetCartState(11);
            animatorController.SetTrigger("Action");
        }
    }

    public void ResetToDefaultView()
    {
        if (!gameController.cameraController.IsDefaultView())
        {
            gameController.DefaultCameraView();
        }
    }

    public void EnableSpotlights()
    {
        SetSpotlightsOn(true);
    }

    public void DisableSpotlights()
    {
        SetSpotlightsOn(false);
    }

    public void SetSpotlightsOn(bool enabled)
    {
        if (spotLight1)
            spotLight1.enabled = enabled;
        if (spotLight2)
            spotLight2.enabled = enabled;
        if (spotLight3)
            spotLight3.enabled = enabled;
    }

    public void PointerEnter()
    {
        SetMouseTooltipText(true);
        if (meshHighlighterTop)
        {
            meshHighlighterTop.EnableHighlight(true);
        }
        if (meshHighlighterBottom)
        {
            meshHighlighterBottom.EnableHighlight(true);
        }
        gameController.ActivateHandCursor();
    }

    public void PointerExit()
    {
        SetMouseTooltipText(false);
        if (meshHighlighterTop)
        {
            meshHighlighterTop.EnableHighlight(false);
        }
        if (meshHighlighterBottom)
        {
            meshHighlighterBottom.EnableHighlight(false);
        }
        gameController.ActivateDefaultCursor();
    }
    public void PlayAttachSound()
    {
        gameController.audioController.PlayCartridgeAttachDetach(true);
    }
    public void PlayDetachSound()
    {
        gameController.audioController.PlayCartridgeAttachDetach(false);
    }
    private void SetMouseTooltipText(bool write)
    {
        string text = null;
        // States other than 0, 1 and 2, such as 11, leave text null, which always takes the erase
        // branch.
        switch (state)
        {
            case 0:
                text = "Pick up the cartridge";
                break;
            case 1:
                text = "Attach cartridge";
                break;
            case 2:
                text = "Detach cartridge";
                break;
        }
        if (write && text != null)
        {
            gameController.SetMouseLeftClickText(text);
        }
        else
        {
            gameController.EraseMouseLeftClickText(text);
        }
    }
}
