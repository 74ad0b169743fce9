using UnityEngine;

/// <summary>
/// Holds clip references only; each field is assigned in the inspector and stays null when left
/// empty.
/// </summary>
public class PeripheralsSound : MonoBehaviour
{
    // NOTE !!!
    // All sound names defined in this file shoud NOT be changed,
    // as those names are referenced from serialized assets (.prefab/.asset files) in the project,
    // if those names are changed, the sound lookups will not work anymore !!! 

    public AudioClip DiskDrivePowerOn;
    public AudioClip DiskDrivePowerOff;
    public AudioClip DiskDriveLeverOpen;
    public AudioClip DiskDriveLeverClose;
    public AudioClip FloppyDiskSlideIn;
    public AudioClip FloppyDiskSlideOut;
    public AudioClip Monitor1702PowerOn;
    public AudioClip Monitor1702PowerOff;

    /// <summary>
    /// Tape deck clips come per button as a press and a release using stop; FFWD, PLAY and REW also
    /// have a loop clip.
    /// </summary>
    public AudioClip TapeDriveCounterReset;
    public AudioClip TapeDriveDeckClose;
    public AudioClip TapeDriveDeckOpenUsingEject;
    public AudioClip TapeDriveFfwdPress;
    public AudioClip TapeDriveFfwdReleaseUsingStop;
    public AudioClip TapeDriveFfwdLoop;
    public AudioClip TapeDrivePlayPress;
    public AudioClip TapeDrivePlayReleaseUsingStop;
    public AudioClip TapeDrivePlayLoop;
    public AudioClip TapeDriveRewPress;
    public AudioClip TapeDriveRewReleaseUsingStop;
    public AudioClip TapeDriveRewLoop;
    public AudioClip TapeDriveRecPress;
    public AudioClip TapeDriveRecReleaseUsingStop;
    public AudioClip TapeDriveStopPress;
    public AudioClip TapeDriveStopRelease;
    public AudioClip TapeDriveTapeInsert;
    public AudioClip TapeDriveTapeRemove;
}
