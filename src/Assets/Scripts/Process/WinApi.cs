/*
 * P/Invoke bindings to user32 plus two helpers. FindWindow returns the handle as an int, which
 * ShowWindow and SetForegroundWindow take, while GetForegroundWindow and SetWindowPos use IntPtr,
 * so callers convert between them.
 */
using System;
using System.Runtime.InteropServices;

// The user32 calls that find, move, hide and focus the emulator window, and read the host key state.
public static class WinApi
{
    /// <summary>
    /// The nCmdShow value that makes ShowWindow hide the window.
    /// </summary>
    public const int SW_HIDE = 0;

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern IntPtr GetForegroundWindow();

    [DllImport("user32.dll", EntryPoint = "FindWindowW", CharSet = CharSet.Unicode)]
    public static extern int FindWindow(string lpClassName, string lpWindowName);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint uFlags);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern bool ShowWindow(int hWnd, int nCmdShow);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    public static extern bool SetForegroundWindow(int hWnd);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern short GetAsyncKeyState(int vKey);

    public static bool IsForegroundWindow(IntPtr hWnd)
    {
        return GetForegroundWindow() == hWnd;
    }

    public static bool IsVkKeyDown(WinInput.VirtualKeyCode virtualKeyCode)
    {
        // The high bit (0x8000) is set while the key is down at the moment of the call; the low
        // bit, about presses since an earlier call, is ignored.
        return (GetAsyncKeyState((int)virtualKeyCode) & 0x8000) != 0;
    }
}
