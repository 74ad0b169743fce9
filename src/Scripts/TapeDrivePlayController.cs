/*
 * Animates the tape and both reels for each transport mode, choosing speed and direction for the
 * mode, and forwards the mode to the counter when one is assigned. With a loaded cassette the tape
 * and both reels run. Otherwise an empty-play state runs and only one reel turns. Start triggers
 * both reels and freezes them at speed 0, so the transport methods move them by setting speed
 * alone. Stop zeroes the speeds and restores forward direction.
 */
using UnityEngine;

public class TapeDrivePlayController : MonoBehaviour
{
    /// <summary>
    /// Play runs the clips at speed 1 and winding at 4, so a wind turns the reels four times faster
    /// than play.
    /// </summary>
    private float playSpeed = 1f;
    private float windSpeed = 4f;
    public Counter_1_Controller counter_1_Controller;
    public int dummyCounter;
    public Animator tapePlayAnim;
    private CassetteTapeController cassetteTapeController;
    public Animator leftReelAnim;
    public Animator rightReelAnim;

    void Start()
    {
        // Falls back to the Animator on this object when none is assigned.
        if (!tapePlayAnim)
        {
            tapePlayAnim = GetComponent<Animator>();
        }
        cassetteTapeController = FindObjectOfType<CassetteTapeController>();
        // The reel clips start once and are paused at speed 0, so a later non-zero speed resumes
        // them.
        leftReelAnim.SetTrigger("StartReel");
        rightReelAnim.SetTrigger("StartReel");
        leftReelAnim.speed = 0;
        rightReelAnim.speed = 0;
    }

    public void PlayTape()
    {
        if (cassetteTapeController.state == CassetteTapeController.TapeState.loaded) 
        {
            tapePlayAnim.SetBool("PlayTape", true);
            tapePlayAnim.speed = playSpeed;
            leftReelAnim.speed = playSpeed;
            rightReelAnim.speed = playSpeed;
        }
        else 
        {
            tapePlayAnim.SetBool("PlayEmpty", true);
            // Without a loaded tape, only the right reel turns during play.
            leftReelAnim.speed = 0;
            rightReelAnim.speed = playSpeed;
        }
        // Play, record and fast forward set dummyCounter to 1; rewind sets it to 0.
        dummyCounter = 1;
        if (counter_1_Controller)
        {
            counter_1_Controller.Play();
        }
    }

    public void RecordTape()
    {
        // Same animation and counter steps as PlayTape; the record key differs only in the
        // emulator command it sends.
        if (cassetteTapeController.state == CassetteTapeController.TapeState.loaded) 
        {
            tapePlayAnim.SetBool("PlayTape", true);
            tapePlayAnim.speed = playSpeed;
            leftReelAnim.speed = playSpeed;
            rightReelAnim.speed = playSpeed;
        }
        else 
        {
            tapePlayAnim.SetBool("PlayEmpty", true);
            leftReelAnim.speed = 0;
            rightReelAnim.speed = playSpeed;
        }
        dummyCounter = 1;
        if (counter_1_Controller)
        {
            counter_1_Controller.Play();
        }
    }

    public void FastForwardTape()
    {
        if (cassetteTapeController.state == CassetteTapeController.TapeState.loaded) 
        {
            tapePlayAnim.SetBool("PlayTape", true);
            tapePlayAnim.speed = windSpeed;
            leftReelAnim.speed = windSpeed;
            rightReelAnim.speed = windSpeed;
        }
        else 
        {
            tapePlayAnim.SetBool("PlayEmpty", true);
            leftReelAnim.speed = 0;
            rightReelAnim.speed = windSpeed;
        }
        dummyCounter = 1;
        if (counter_1_Controller)
        {
            counter_1_Controller.PlayFastForward();
        }
    }

    public void RewindTape()
    {
        if (cassetteTapeController.state == CassetteTapeController.TapeState.loaded) 
        {
            // Direction -1 runs the clips backwards and stays set until Stop restores 1.
            leftReelAnim.SetFloat("Direction", -1);
            rightReelAnim.SetFloat("Direction", -1);
            tapePlayAnim.SetFloat("Direction", -1);
            tapePlayAnim.SetBool("PlayTape", true);
            tapePlayAnim.speed = windSpeed;
            leftReelAnim.speed = windSpeed;
            rightReelAnim.speed = windSpeed;
        }
        else 
        {
            // When empty, a rewind turns only the left reel, backwards, and does not set the tape
            // clip's direction.
            tapePlayAnim.SetBool("PlayEmpty", true);
            leftReelAnim.SetFloat("Direction", -1);
            leftReelAnim.speed = windSpeed;
            rightReelAnim.speed = 0;
        }
        dummyCounter = 0;
        if (counter_1_Controller)
        {
            counter_1_Controller.PlayRewind();
        }
    }

    public void Stop()
    {
        tapePlayAnim.SetBool("PlayTape", false);
        tapePlayAnim.SetBool("PlayEmpty", false);
        leftReelAnim.speed = 0;
        rightReelAnim.speed = 0;
        // Direction is reset here so that play or fast forward after a rewind does not run
        // backwards.
        leftReelAnim.SetFloat("Direction", 1);
        rightReelAnim.SetFloat("Direction", 1);
        tapePlayAnim.SetFloat("Direction", 1);
        if (counter_1_Controller)
        {
            // The counter is frozen, not reset, so its digit keeps its position.
            counter_1_Controller.Stop();
        }
    }
}
