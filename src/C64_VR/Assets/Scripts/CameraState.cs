// Camera views, as the int "CameraState" of the main camera's Animator.
public enum CameraState
{
    defaultView = 0,
    monitor = 1,
    monitorZoom = 2,
    keyboard = 3,
    keyboardZoom = 4,
    keyboardCloseZoom = 5,
    keyboardLeft = 6,
    keyboardRight = 7,
    computerBack = 8,
    machineRearLeft = 9,
    cassetteUnit = 10,
    diskDrive = 11,
    joystick1 = 12
}
