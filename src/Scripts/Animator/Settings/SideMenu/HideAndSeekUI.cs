/*
 * Auto-hides the main menu UI by playing the HideUI and ShowUI clips on this object's Animator.
 * animRunning blocks a new hide while a clip runs, until AnimReady clears it. hidden records which
 * state was last requested.
 */
using UnityEngine;

public class HideAndSeekUI : MonoBehaviour
{
    private Animator mainMenuUiAnimator;
    private GameController gameController;
    private Properties props;
    private SideMenuMainController sideMenuMainController;
    private bool hidden;
    private bool animRunning;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        props = gameController.props;
        sideMenuMainController = FindObjectOfType<SideMenuMainController>();
        mainMenuUiAnimator = GetComponent<Animator>();
        hidden = false;
        animRunning = false;
    }

    public void TriggerHideFromStartAnimation()
    {
        // Used at the end of the start animation; it leaves the UI visible while any browser or
        // settings panel is open.
        if (!sideMenuMainController.IsSomeMenuActive())
        {
            TriggerHide();
        }
    }

    public void TriggerHide()
    {
        // Hides only when AUTO_HIDE_UI is on and no clip is running; hidden is set at once, not
        // when the clip ends.
        if (!animRunning && props.IsMachinePropTrue(Properties.SettingsPropName.AUTO_HIDE_UI))
        {
            animRunning = true;
            mainMenuUiAnimator.Play("HideUI");
            hidden = true;
        }
    }

    public void TriggerShow()
    {
        if (!animRunning && hidden)
        {
            animRunning = true;
            mainMenuUiAnimator.Play("ShowUI");
            hidden = false;
        } else if (hidden)
        {
            animRunning = true;
            mainMenuUiAnimator.Play("ShowUI", 0, 0.6f);
            hidden = false;
        }
    }

    /// <summary>
    /// Until this runs after a clip, TriggerHide ignores requests and TriggerShow takes the 0.6
    /// restart path.
    /// </summary>
    public void AnimReady()
    {
        animRunning = false;
    }
}
