using System;
using System.Runtime.InteropServices;

// Key events for the host (SendInput) and key messages posted to a window (the emulator's or Breadbox's).
public static class SendInputUtil
{
    public enum KeyEvent
    {
        DOWN,
        UP
    }

    // A host modifier that is held but that the key must go without.
    public enum ReverseModif
    {
        NONE,
        SHIFT,
        ALT_GR
    }

    private const uint WM_KEYDOWN = 0x0100;
    private const uint WM_KEYUP = 0x0101;
    private const uint INPUT_KEYBOARD = 1;
    private const uint KEYEVENTF_KEYUP = 0x0002;

    [StructLayout(LayoutKind.Sequential)]
    private struct KEYBDINPUT
    {
        public ushort wVk;
        public ushort wScan;
        public uint dwFlags;
        public uint time;
        public IntPtr dwExtraInfo;
    }

    // INPUT: the type, then the union of mouse, keyboard and hardware input (40 bytes on 64-bit Windows).
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    private struct INPUT
    {
        public uint type;
        public KEYBDINPUT ki;
    }

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern uint SendInput(uint nInputs, INPUT[] pInputs, int cbSize);

    [DllImport("user32.dll", EntryPoint = "PostMessageW", CharSet = CharSet.Unicode)]
    private static extern bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    public static void SendKeyboardEvent(WindowsInput.Native.VirtualKeyCode virtualKeyCode, KeyEvent keyEvent)
    {
        INPUT[] inputs = new INPUT[1];
        inputs[0].type = INPUT_KEYBOARD;
        inputs[0].ki.wVk = (ushort)virtualKeyCode;
        inputs[0].ki.dwFlags = keyEvent == KeyEvent.UP ? KEYEVENTF_KEYUP : 0;
        SendInput(1, inputs, Marshal.SizeOf(typeof(INPUT)));
    }

    public static void UpdateAltGrState(int hWnd, KeyEvent keyEvent)
    {
        // AltGr is left ctrl and right alt on Windows.
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.LCONTROL, keyEvent);
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.RMENU, keyEvent);
    }

    public static void UpdateLeftCtrlState(int hWnd, KeyEvent keyEvent)
    {
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.LCONTROL, keyEvent);
    }

    public static void UpdateRightCtrlState(int hWnd, KeyEvent keyEvent)
    {
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.RCONTROL, keyEvent);
    }

    public static void UpdateLeftShiftState(int hWnd, KeyEvent keyEvent)
    {
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.LSHIFT, keyEvent);
    }

    public static void UpdateRightShiftState(int hWnd, KeyEvent keyEvent)
    {
        PostKey(hWnd, (int)WinInput.VirtualKeyCode.RSHIFT, keyEvent);
    }

    // Posts the key of the link to the window; a reversed modifier is released while the key is down and pressed again after it.
    public static void SendKeyboardInput(int hWnd, KeyboardStructs.KeyOutLink keyOutLink, bool down, KeyboardStructs.RealModifKeyState modifKeyState, ReverseModif reverseModif)
    {
        if (down)
        {
            SendReverseModif(hWnd, modifKeyState, reverseModif, KeyEvent.UP);
        }
        PostKey(hWnd, (int)keyOutLink.keyOut.vK_Code, down ? KeyEvent.DOWN : KeyEvent.UP);
        if (!down)
        {
            SendReverseModif(hWnd, modifKeyState, reverseModif, KeyEvent.DOWN);
        }
    }

    private static void SendReverseModif(int hWnd, KeyboardStructs.RealModifKeyState modifKeyState, ReverseModif reverseModif, KeyEvent keyEvent)
    {
        if (reverseModif == ReverseModif.SHIFT)
        {
            if (modifKeyState.L_SHIFT)
            {
                UpdateLeftShiftState(hWnd, keyEvent);
            }
            if (modifKeyState.R_SHIFT)
            {
                UpdateRightShiftState(hWnd, keyEvent);
            }
        }
        else if (reverseModif == ReverseModif.ALT_GR)
        {
            UpdateAltGrState(hWnd, keyEvent);
        }
    }

    private static void PostKey(int hWnd, int virtualKey, KeyEvent keyEvent)
    {
        bool down = keyEvent == KeyEvent.DOWN;
        PostMessage((IntPtr)hWnd, down ? WM_KEYDOWN : WM_KEYUP, (IntPtr)virtualKey, new IntPtr(down ? 0x00000001L : 0xC0000001L));
    }
}
