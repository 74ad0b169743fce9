// Windows virtual-key codes of the host keys Breadbox sends to the emulator window.
public static class WinInput
{
    public enum VirtualKeyCode
    {
        LSHIFT = 0xA0,
        RSHIFT = 0xA1,
        LCONTROL = 0xA2,
        RCONTROL = 0xA3,
        RMENU = 0xA5
    }
}
