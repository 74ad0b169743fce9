/*
 * Drives the animated ones digit of a tape counter through an Animator. A SpeedMultiplier
 * parameter makes it play slowly forward, wind fast forward, or run backward. Stop freezes the
 * animator by setting its speed to 0 and leaves the Play flag set, and the play methods resume it
 * by restoring speed 1. Carry into the tens digit goes through Next10 and Previous10, and each
 * acts only when the multiplier points in its direction. SetCountOf1s stores the digit value that
 * other code supplies.
 */
using UnityEngine;

public class Counter_1_Controller : MonoBehaviour
{
    public Counter_10_Controller counter_10_Controller;
    public float speedMultiplier;
    public int countOf1s;
    public float playSpeed;
    public float windSpeed;
    private Animator counter1Anim;

    void Start()
    {
        countOf1s = 0;
        // Forward play runs the clip at 0.3 speed and winding at 5. Rewind uses -5, which runs the
        // clip backwards.
        playSpeed = 0.3f;
        windSpeed = 5f;
        speedMultiplier = playSpeed;
        counter1Anim = GetComponent<Animator>();
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
    }

    public void Play()
    {
        Debug.Log("play counter!");
        speedMultiplier = playSpeed;
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
        // If Play is already true, Stop only froze the animator, so restoring speed resumes it.
        // Otherwise setting the Play flag starts it.
        if (counter1Anim.GetBool("Play"))
        {
            counter1Anim.speed = 1.0f;
        }
        else
        {
            Debug.Log("counter1Anim.speed = " + counter1Anim.speed);
            counter1Anim.speed = 1f;
            counter1Anim.SetBool("Play", true);
        }
    }

    public void PlayFastForward()
    {
        speedMultiplier = windSpeed;
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
        if (counter1Anim.GetBool("Play"))
        {
            counter1Anim.speed = 1.0f;
        }
        else 
        {
            counter1Anim.SetBool("Play", true);
        }
    }

    public void PlayRewind()
    {
        speedMultiplier = -windSpeed;
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
        if (counter1Anim.GetBool("Play"))
        {
            counter1Anim.speed = 1.0f;
        }
        else 
        {
            counter1Anim.SetBool("Play", true);
        }
        // At digit 0 a rewind first borrows from the tens digit. Previous10 requires a negative
        // multiplier, which was just set above, so the borrow happens.
        if (countOf1s == 0) Previous10();
    }

    public void Stop()
    {
        // Freezing by speed keeps Play true, and Reset relies on this to tell a stopped counter
        // from a running one.
        counter1Anim.speed = 0.0f;
        speedMultiplier = playSpeed;
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
    }

    public void Reset()
    {
        // A stopped counter (speed 0) is resumed and sent back to idle by clearing Play. A running
        // counter gets the PlayReset trigger instead. Both paths reset the tens digit and zero
        // countOf1s.
        if (counter1Anim.speed == 0)
        {
            counter1Anim.speed = 1f;
            counter1Anim.SetBool("Play", false);
        }
        else
        {
            counter1Anim.SetTrigger("PlayReset");
        }
        counter_10_Controller.Reset();
        speedMultiplier = playSpeed;
        counter1Anim.SetFloat("SpeedMultiplier", speedMultiplier);
        countOf1s = 0;
    }

    public void Next10()
    {
        // Only forward motion advances the tens digit, so a wrap seen while rewinding is ignored
        // here.
        if (speedMultiplier > 0)
        {
            countOf1s = 0;
            counter_10_Controller.Next();
        }
    }

    public void Previous10()
    {
        if (speedMultiplier < 0)
        {
            countOf1s = 0;
            counter_10_Controller.Previous();
        }
    }

    public void SetCountOf1s(int count)
    {
        countOf1s = count;
    }
}
