// Stand-in for InputSimulator's WindowsInput.Native.VirtualKeyCode: the Windows virtual-key codes the scripts name.
namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        CAPITAL = 0x14
    }
}
