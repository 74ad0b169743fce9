/*
 * Shows and hides the about panel by switching its CanvasGroup. Each reveal restarts its Animator,
 * and the animation can be paused and resumed by saving the current speed.
 */
using UnityEngine;

public class AboutController : MonoBehaviour
{
    private Animator animator;
    private CanvasGroup canvasGroup;
    private float currentAnimSpeed;

    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
        canvasGroup = GetComponent<CanvasGroup>();
    }

    public void SetCanvasGroupActive(bool active)
    {

        // Hiding through alpha, raycasts and interactable leaves the GameObject and its Animator
        // active rather than disabling them.
        canvasGroup.alpha = (active) ? 1 : 0;
        canvasGroup.blocksRaycasts = active;
        canvasGroup.interactable = active;
    }

    public void SetVisible(bool visible)
    {
        SetCanvasGroupActive(visible);

        if (visible)
        {
            animator.SetTrigger("Start");
        }
        else
        {
            // On hide the animator jumps back to the Start state and runs at speed 1, so a paused
            // animation is not still frozen at the next reveal.
            animator.Play("Start");
            animator.speed = 1;
        }
    }

    public void TogglePause()
    {
        if (animator.speed > 0)
        {
            // The speed is saved so the next call can restore it; any speed of zero or below
            // counts as paused.
            currentAnimSpeed = animator.speed;
            animator.speed = 0;
        }
        else
        {
            animator.speed = currentAnimSpeed;
        }
    }
}
