// Stand-in for Unity Input System's UnityEngine.InputSystem.LowLevel namespace: nothing in it is called; this type only lets `using UnityEngine.InputSystem.LowLevel;` compile.
namespace UnityEngine.InputSystem.LowLevel
{
    public static class InputState
    {
    }
}
