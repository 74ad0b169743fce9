/*
 * Plays the machine's sound effects on four AudioSources added to this GameObject: one shared for
 * one-shot clips and one per tape-drive loop (play, fast-forward, rewind). Peripheral clips come
 * from the PeripheralsSound reference and the rest from this component's own fields. Two settings
 * read from the GameController's Properties gate typed-key and joystick sounds, and setting
 * audioPropsChanged makes Update re-read them on the next frame. Awake must add the sources before
 * any Play call, and Start must find the GameController before the settings are read.
 */
using UnityEngine;

// Plays the machine's sounds: the peripherals' clips (PeripheralsSound) and its own.
public class AudioController : MonoBehaviour
{
    public PeripheralsSound peripheralsSound;
    public AudioClip hoverSound;
    public AudioClip mainUnitPowerOn;
    public AudioClip mainUnitPowerOff;
    public AudioClip keyDown;
    public AudioClip keyUp;
    public AudioClip joystickMove;
    public AudioClip joystickFire;
    public AudioClip cartridgeAttach;
    public AudioClip cartridgeDetach;
    /// <summary>
    /// Set to true by other code after the settings change; ReadAudioProps clears it, so each
    /// change costs one re-read.
    /// </summary>
    public bool audioPropsChanged;

    private AudioSource oneShotSource;
    private AudioSource playLoopSource;
    private AudioSource ffwdLoopSource;
    private AudioSource rewLoopSource;
    private Properties props;
    private bool keypressSounds;
    private bool joystickSounds;

    void Awake()
    {
        // Created in Awake, which Unity runs before any Start, so the sources exist before other
        // components' Start methods can ask for a sound.
        oneShotSource = gameObject.AddComponent<AudioSource>();
        playLoopSource = gameObject.AddComponent<AudioSource>();
        ffwdLoopSource = gameObject.AddComponent<AudioSource>();
        rewLoopSource = gameObject.AddComponent<AudioSource>();
    }

    void Start()
    {
        // Needs a GameController in the scene whose props are set by the time this Start runs,
        // because ReadAudioProps reads from them.
        props = FindObjectOfType<GameController>().props;
        ReadAudioProps();
    }

    void Update()
    {
        if (audioPropsChanged)
        {
            ReadAudioProps();
        }
    }

    // The ambient sound settings: keys typed on the PC keyboard and the joysticks sound only while they are on.
    private void ReadAudioProps()
    {
        keypressSounds = props.IsMachinePropTrue(Properties.SettingsPropName.AMBIENT_KEYPRESS_SOUNDS);
        joystickSounds = props.IsMachinePropTrue(Properties.SettingsPropName.AMBIENT_JOYSTICK_SOUNDS);
        audioPropsChanged = false;
    }

    private void Play(AudioClip clip)
    {
        // Skips a null or unassigned clip, which is how joystick releases stay silent.
        if (clip)
        {
            // PlayOneShot lets clips overlap on the one source instead of cutting each other off.
            oneShotSource.PlayOneShot(clip);
        }
    }

    private void PlayLoop(AudioSource source, AudioClip clip, bool play)
    {
        if (play)
        {
            // Each call with play true restarts the clip from its beginning, even if it is already
            // looping.
            source.clip = clip;
            source.loop = true;
            source.Play();
        }
        else
        {
            source.Stop();
        }
    }

    public void PlayHoverSound() { Play(hoverSound); }
    public void PlayMainUnitPowerSwitchSound(bool on) { Play(on ? mainUnitPowerOn : mainUnitPowerOff); }
    public void PlayMonitor1702PowerStateSound(bool on) { Play(on ? peripheralsSound.Monitor1702PowerOn : peripheralsSound.Monitor1702PowerOff); }
    /// <summary>
    /// A mouse click on a key always sounds; a key typed on the PC keyboard sounds only when the
    /// keypress setting is on.
    /// </summary>
    public void PlayKeySound(string keyName, bool down, bool mouseClick) { if (mouseClick || keypressSounds) Play(down ? keyDown : keyUp); }
    public void PlayCartridgeAttachDetach(bool attach) { Play(attach ? cartridgeAttach : cartridgeDetach); }
    public void PlayFloppySlideInOut(bool slideIn) { Play(slideIn ? peripheralsSound.FloppyDiskSlideIn : peripheralsSound.FloppyDiskSlideOut); }
    public void PlayFloppyDriveDoorLeverStateSound(bool leverOpen) { Play(leverOpen ? peripheralsSound.DiskDriveLeverOpen : peripheralsSound.DiskDriveLeverClose); }

    /// <summary>
    /// A release passes null, so only pressing a joystick direction or fire button makes a sound.
    /// </summary>
    public void PlayJoystickLeftSound(bool down) { PlayJoystickSound(down ? joystickMove : null); }
    public void PlayJoystickRightSound(bool down) { PlayJoystickSound(down ? joystickMove : null); }
    public void PlayJoystickForwardSound(bool down) { PlayJoystickSound(down ? joystickMove : null); }
    public void PlayJoystickBackwardSound(bool down) { PlayJoystickSound(down ? joystickMove : null); }
    public void PlayJoystickLeftFireSound(bool down) { PlayJoystickSound(down ? joystickFire : null); }
    public void PlayJoystickRightFireSound(bool down) { PlayJoystickSound(down ? joystickFire : null); }
    private void PlayJoystickSound(AudioClip clip) { if (joystickSounds) Play(clip); }

    public void PlayTapeDrivePlaySoundLoop(bool play) { PlayLoop(playLoopSource, peripheralsSound.TapeDrivePlayLoop, play); }
    public void PlayTapeDriveFfwdSoundLoop(bool play) { PlayLoop(ffwdLoopSource, peripheralsSound.TapeDriveFfwdLoop, play); }
    public void PlayTapeDriveRewSoundLoop(bool play) { PlayLoop(rewLoopSource, peripheralsSound.TapeDriveRewLoop, play); }
    /// <summary>
    /// Releasing a tape button plays a different clip from pressing it; Stop has its own press and
    /// release pair.
    /// </summary>
    public void PlayTapeDrivePlayButtonSound(bool down) { Play(down ? peripheralsSound.TapeDrivePlayPress : peripheralsSound.TapeDrivePlayReleaseUsingStop); }
    public void PlayTapeDriveRecButtonSound(bool down) { Play(down ? peripheralsSound.TapeDriveRecPress : peripheralsSound.TapeDriveRecReleaseUsingStop); }
    public void PlayTapeDriveRewButtonSound(bool down) { Play(down ? peripheralsSound.TapeDriveRewPress : peripheralsSound.TapeDriveRewReleaseUsingStop); }
    public void PlayTapeDriveFfwdButtonSound(bool down) { Play(down ? peripheralsSound.TapeDriveFfwdPress : peripheralsSound.TapeDriveFfwdReleaseUsingStop); }
    public void PlayTapeDriveStopButtonSound(bool down) { Play(down ? peripheralsSound.TapeDriveStopPress : peripheralsSound.TapeDriveStopRelease); }
    public void PlayTapeDriveDeckOpenCloseSound(bool open) { Play(open ? peripheralsSound.TapeDriveDeckOpenUsingEject : peripheralsSound.TapeDriveDeckClose); }
    public void PlayTapeDriveCounterResetSound() { Play(peripheralsSound.TapeDriveCounterReset); }
}
