/*
 * Feeds key presses and releases to the emulator through a named shared-memory ring buffer read by
 * the VICE side. Start creates the 1024-byte mapping, fills it with -1 and looks up the modifier
 * keys for the current machine model. SendInput wraps each key event in whatever modifier press or
 * release it needs, and SendKeyInput writes every event as two 4-byte integers, the key code then
 * 1 for down or 0 for up. The write offset wraps to 0 at the end of the buffer, and the mapping is
 * disposed when the component is destroyed.
 */
using System;
using System.IO.MemoryMappedFiles;
using UnityEngine;

public class ExactInputSender : MonoBehaviour
{
    // shared mem must be in sync with c++ vice IOI
    private static readonly string SHARED_MEM_NAME = "VICE_IOI_INPUT_QUEUE";
    /// <summary>
    /// Room for 128 events, since each event takes two 4-byte integers.
    /// </summary>
    private static readonly int INPUT_QUEUE_BYTE_SIZE = 1024;
    
    
    private GameController gameController;
    private VirtualKeyboardController virtualKeyboardController;
    /// <summary>
    /// Resolved once in InitModifKeys; ctrlKeyOut holds the Commodore key and is sent for keys
    /// flagged LEFT_CTRL.
    /// </summary>
    private KeyboardStructs.KeyOutLink ctrlKeyOut;  
    private KeyboardStructs.KeyOutLink shiftKeyOut;
    private KeyboardStructs.KeyOutLink rightShiftKeyOut;

    /// <summary>
    /// False when creating the mapping failed; SendKeyInput then drops every event.
    /// </summary>
    private bool sharedMemAttached;
    private static MemoryMappedFile memoryMappedFile;
    private static MemoryMappedViewAccessor accessor;
    /// <summary>
    /// Byte offset of the next write; it advances by 4 per integer and wraps to 0 at
    /// INPUT_QUEUE_BYTE_SIZE.
    /// </summary>
    private long sharedMemPointer;   


    /// <summary>
    /// Records which modifier SendInput changed on key down, so RestoreModifKeyState can undo it on
    /// key up.
    /// </summary>
    private bool sendWithShift, sendWithRightShift, sendWithLeftCtrl, sendWithAntiShift;
    /// <summary>
    /// While testKeycodeOn is set and shiftOn is not, every key sends testKeycode instead, and each
    /// release moves it on by one.
    /// </summary>
    private int testKeycode = 41;
    private bool testKeycodeOn = false;
    private bool shiftOn = false;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        virtualKeyboardController = FindObjectOfType<VirtualKeyboardController>();
    
        sharedMemAttached = AttachSharedMemory();
        InitModifKeys();
    }

    /// <summary>
    /// C64 and VIC-20 both read their modifiers from the C64 keymap; the PET branch sets no
    /// Commodore key, and any other model leaves all three unset.
    /// </summary>
    private void InitModifKeys()
    {
        if (gameController.props.IsMachineC64())
        {
            Vice_C64_keymap.keymap.TryGetValue("Key_COMMODORE", out KeyboardStructs.KeyLinkMap ctrlMapLink);
            ctrlKeyOut = ctrlMapLink.keyLinks[0];
            
            Vice_C64_keymap.keymap.TryGetValue("Key_LEFT_SHIFT", out KeyboardStructs.KeyLinkMap shiftMapLink);
            shiftKeyOut = shiftMapLink.keyLinks[0];

            Vice_C64_keymap.keymap.TryGetValue("Key_RIGHT_SHIFT", out KeyboardStructs.KeyLinkMap rightShiftMapLink);
            rightShiftKeyOut = rightShiftMapLink.keyLinks[0];
        } 
        else if (gameController.props.IsMachineVIC20())
        {
            Vice_C64_keymap.keymap.TryGetValue("Key_COMMODORE", out KeyboardStructs.KeyLinkMap ctrlMapLink);
            ctrlKeyOut = ctrlMapLink.keyLinks[0];

            Vice_C64_keymap.keymap.TryGetValue("Key_LEFT_SHIFT", out KeyboardStructs.KeyLinkMap shiftMapLink);
            shiftKeyOut = shiftMapLink.keyLinks[0];

            Vice_C64_keymap.keymap.TryGetValue("Key_RIGHT_SHIFT", out KeyboardStructs.KeyLinkMap rightShiftMapLink);
            rightShiftKeyOut = rightShiftMapLink.keyLinks[0];
        }
        else if (gameController.props.IsMachinePet2001_8())
        {
            Vice_Pet_2001_8_keymap.keymap.TryGetValue("Key_LEFT_SHIFT", out KeyboardStructs.KeyLinkMap shiftMapLink);
            shiftKeyOut = shiftMapLink.keyLinks[0];

            Vice_Pet_2001_8_keymap.keymap.TryGetValue("Key_RIGHT_SHIFT", out KeyboardStructs.KeyLinkMap rightShiftMapLink);
            rightShiftKeyOut = rightShiftMapLink.keyLinks[0];
        }
        else
        {
            Debug.Log("InitModifKeys NOT IMPLEMENTED for this model !!");
        }
    }

    /// <summary>
    /// On key down at most one modifier is applied, checked in the order SHIFT, LEFT_CTRL,
    /// RIGHT_SHIFT, ANTI_SHIFT; ANTI_SHIFT instead releases the shift keys held on the virtual
    /// keyboard so the key arrives unshifted. Example: a SHIFT-flagged key sends left shift down
    /// then the key down, and on release the key up then left shift up.
    /// </summary>
    public void SendInput(KeyboardStructs.KeyOutLink keyOut, bool down)
    {
        if (down)
        {
            if (keyOut.keyOut.modifKey.SHIFT)
            {
                SendKeyInput(shiftKeyOut, down);
                sendWithShift = true;
            } 
            else if (keyOut.keyOut.modifKey.LEFT_CTRL)
            {
                SendKeyInput(ctrlKeyOut, down);
                sendWithLeftCtrl = true;
            }
            else if (keyOut.keyOut.modifKey.RIGHT_SHIFT)
            {
                SendKeyInput(rightShiftKeyOut, down);
                sendWithRightShift = true;
            }
            else if (keyOut.keyOut.modifKey.ANTI_SHIFT)
            {
                if (virtualKeyboardController.L_SHIFT)
                {
                    SendKeyInput(shiftKeyOut, false);
                } 
                if (virtualKeyboardController.R_SHIFT)
                {
                    SendKeyInput(rightShiftKeyOut, false);
                }   
                sendWithAntiShift = true;
            }
        }

        if (testKeycodeOn)
        {
            SendKeyInput(keyOut, down);
        } else
        {
            SendKeyInput(keyOut, down);
        }

        if (!down)
        {
            RestoreModifKeyState();
        }
    }

    /// <summary>
    /// Undoes one remembered modifier per call in the same priority order; for ANTI_SHIFT it
    /// presses again the shift keys still held on the virtual keyboard.
    /// </summary>
    private void RestoreModifKeyState()
    {
        if (sendWithShift)
        {
            SendKeyInput(shiftKeyOut, false);
            sendWithShift = false;
        } 
        else if (sendWithLeftCtrl)
        {
            SendKeyInput(ctrlKeyOut, false);
            sendWithLeftCtrl = false;
        }
        else if (sendWithRightShift)
        {
            SendKeyInput(rightShiftKeyOut, false);
            sendWithRightShift = false;
        }
        else if (sendWithAntiShift)
        {
            if (virtualKeyboardController.L_SHIFT)
            {
                SendKeyInput(shiftKeyOut, true);
            }
            if (virtualKeyboardController.R_SHIFT)
            {
                SendKeyInput(rightShiftKeyOut, true);
            }
            sendWithAntiShift = false;
        }
    }

    /// <summary>
    /// Every step is 4 bytes and the buffer holds a whole number of 8-byte pairs, so a pair is
    /// never split: from offset 1016 the code goes to 1016, the flag to 1020, and the next event
    /// starts at 0.
    /// </summary>
    private void SendKeyInput(KeyboardStructs.KeyOutLink keyOut, bool down)
    {
        if (!sharedMemAttached) {
            return;
        }
        int vK_Code = (int) keyOut.keyOut.vK_Code;
        
        if (testKeycodeOn && !shiftOn)
        {
            vK_Code = testKeycode;
            Debug.Log("testKeycode: " + testKeycode);

            if (!down)
            {
                testKeycode += 1;
            }
        }
        
        int intdown = down ? 1 : 0;
        
        accessor.Write(sharedMemPointer, vK_Code);
        sharedMemPointer += 4;        
        if (sharedMemPointer >= INPUT_QUEUE_BYTE_SIZE)
        {
            sharedMemPointer = 0;
        }
        accessor.Write(sharedMemPointer, intdown);     
        sharedMemPointer += 4;        
        if (sharedMemPointer >= INPUT_QUEUE_BYTE_SIZE)
        {
            sharedMemPointer = 0;
        }
    }

    /// <summary>
    /// MemoryMappedFile.CreateNew throws when the mapping cannot be created, for example when one
    /// with this name already exists; the exception is logged and input stays disabled.
    /// </summary>
    private bool AttachSharedMemory()
    {
        try
        {
            memoryMappedFile =  MemoryMappedFile.CreateNew(SHARED_MEM_NAME, INPUT_QUEUE_BYTE_SIZE);
            accessor = memoryMappedFile.CreateViewAccessor();
        } catch (Exception ex)
        {
            Debug.Log("ExactInput - MemoryMappedFile creation failed. " + ex);
            return false;
        }
        Debug.Log("ExactInput - MemoryMappedFile Created");                                
   
        ResetSharedMemory();
        return true;        
    }    

    /// <summary>
    /// Writes -1 into every 4-byte slot from offset 0, looping until the offset wraps back to 0,
    /// which leaves the next write at the start.
    /// </summary>
    public void ResetSharedMemory()
    {
        if (accessor.CanWrite)
        {
            sharedMemPointer = 0;
            Debug.Log("ExactInput - Init MemoryMappedFile initial values");
            do
            {
                accessor.Write(sharedMemPointer, -1);
                sharedMemPointer += 4;
                if (sharedMemPointer >= INPUT_QUEUE_BYTE_SIZE)
                {
                    sharedMemPointer = 0;
                }
            } while (sharedMemPointer > 0);
        }
    }   

    void OnDestroy()
    {
        // The flag is cleared before disposal so later SendKeyInput calls return before touching
        // the accessor.
        sharedMemAttached = false;
        DisposeSharedMemory();
    }    

    private void DisposeSharedMemory()
    {
        accessor?.Dispose();
        memoryMappedFile?.Dispose();
    }    
}
