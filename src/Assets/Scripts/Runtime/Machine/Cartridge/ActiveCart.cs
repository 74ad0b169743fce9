/*
 * Keeps the single cartridge slot in sync across the UI labels, the cartridge controller and the
 * persisted machine properties. On Start it restores the cart from the CART1_* machine props.
 * SetActiveCartFile takes a chosen library entry, copies it, updates the labels, shows and
 * attaches the cart, and then writes the props back. Unselect undoes this, but only when the
 * machine is off or the cart is detached. The pointer handlers show the cart's file name in the
 * shared footer.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveCart : MonoBehaviour
{
    public TMPro.TMP_Text title, filename, controlPortInfo, userInfo;
    public GameObject controlPortSwitchButton;
    public MediaFile mediaFile;
    public GameObject removeButton;

    private GameController gameController;
    private Properties props;
    private CartSearchInputController cartSearchInputController;
    private CartridgeController cartridgeController;

    // Start is called before the first frame update
    void Start()
    {
        // These lookups must run before InitActiveCartData, which reads props and drives
        // cartridgeController.
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        cartSearchInputController = FindObjectOfType<CartSearchInputController>();
        cartridgeController = FindObjectOfType<CartridgeController>();
        InitActiveCartData();
    }

    public bool HasActiveCart()
    {
        return MediaFileUtil.HasActiveCart(mediaFile);
    }

    public void SetActiveCartFile(MediaFile newActiveMediaFile)
    {
        // If the latest library search directory is not valid then ignore setting of new active file.
        // E.g. if Disk Library path has been changed from valid dir to invalid then user cannot select disk images
        // anymore until Library directory is changed to valid dir and it's working.
        if (cartSearchInputController.validDir)
        {
            // Only the four name and path fields are copied into a fresh MediaFile, so the active
            // cart is a separate object from the library entry passed in.
            mediaFile = new MediaFile().WithName(newActiveMediaFile.name)
                .WithFilename(newActiveMediaFile.filename)
                .WithFileFullpath(newActiveMediaFile.fileFullpath)
                .WithFileExtension(newActiveMediaFile.fileExtension);
            UpdateUIFields(mediaFile);
            // The label is refreshed only after mediaFile has been replaced. Visibility follows
            // HasActiveCart rather than being forced on.
            cartridgeController.UpdateCartLabel();
            cartridgeController.SetVisibility(HasActiveCart());

            cartridgeController.AttachCart();
            UpdatePropsWithActiveCart();
            removeButton.SetActive(HasActiveCart());
        }
    }

    private void UpdateUIFields(MediaFile mediaFile)
    {
        title.text = mediaFile.name;
        filename.text = mediaFile.filename;
        // Clearing userInfo also removes the detach warning that Unselect may have shown.
        userInfo.text = "";
    }

    private void UpdatePropsWithActiveCart()
    {
        props.SetMachineProp(Properties.PropName.CART1_NAME, mediaFile.name);
        props.SetMachineProp(Properties.PropName.CART1_FILE_NAME, mediaFile.filename);
        props.SetMachineProp(Properties.PropName.CART1_FILE_FULLPATH, mediaFile.fileFullpath);
        props.SetMachineProp(Properties.PropName.CART1_FILE_EXTENSION, mediaFile.fileExtension);
    }

    private void InitActiveCartData()
    {
        string localName = props.GetMachineProp(Properties.PropName.CART1_NAME);
        if (!string.IsNullOrEmpty(localName))
        {
            // Restores the cart saved by UpdatePropsWithActiveCart. Only the name decides whether
            // a cart was saved; the other three props are read as stored.
            mediaFile = new MediaFile().WithName(localName)
                .WithFilename(props.GetMachineProp(Properties.PropName.CART1_FILE_NAME))
                .WithFileFullpath(props.GetMachineProp(Properties.PropName.CART1_FILE_FULLPATH))
                .WithFileExtension(props.GetMachineProp(Properties.PropName.CART1_FILE_EXTENSION));
            UpdateUIFields(mediaFile);
            cartridgeController.UpdateCartLabel();
        }
        else
        {
            // mediaFile is left as it was, so HasActiveCart below decides visibility and the
            // remove button from that value.
            title.text = MediaFileUtil.NO_CART;
            filename.text = "";
        }

        cartridgeController.SetVisibility(HasActiveCart());

        removeButton.SetActive(HasActiveCart());
    }

    public void Unselect()
    {
        // Force detaching before cart removal
        if (gameController.machineState.machinePowerOn && cartridgeController.IsCartAttached())
        {
            // Returning early leaves mediaFile, the props and the attached cart untouched. The
            // message stays until UpdateUIFields clears it.
            userInfo.text = "Detach the cart or power OFF before removal.";
            return;
        }

        mediaFile = new MediaFile().NoCart();
        UpdateUIFields(mediaFile);
        cartridgeController.UpdateCartLabel();
        cartridgeController.DetachCart();
        cartridgeController.SetVisibility(false);

        // The NoCart values are written to the CART1_* props, so the next InitActiveCartData reads
        // them instead of the removed cart.
        UpdatePropsWithActiveCart();

        removeButton.SetActive(false);
    }

    public void PointerEnter()
    {
        // PointerEnter and PointerExit pass the same filename, so the footer is asked to erase
        // exactly the text it was given.
        gameController.footerLogger.SetInfoText(mediaFile.filename);
    }

    public void PointerExit()
    {
        gameController.footerLogger.EraseInfoText(mediaFile.filename);
    }
}
