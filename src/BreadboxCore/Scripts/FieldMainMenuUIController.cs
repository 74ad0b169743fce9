/*
 * Relays menu animation steps to MainController. TriggerSceneLoadAnimations disables the home
 * Animator and fires StartScene on this object's Animator, while StartScene and
 * RemoveCharFromTitle forward straight to MainController.
 */
using UnityEngine;

public class FieldMainMenuUIController : MonoBehaviour
{
    public Animator homeAnimator;

    MainController mainController;
    private Animator animator;

    // Use this for initialization
    void Start()
    {
        mainController = FindObjectOfType<MainController>();
        animator = GetComponent<Animator>();
    }

    public void TriggerSceneLoadAnimations()
    {
        homeAnimator.enabled = false;
        animator.SetTrigger("StartScene");
    }

    public void StartScene()
    {
        mainController.LoadScene();
    }

    public void RemoveCharFromTitle()
    {
        mainController.RemoveCharFromTitle();
    }
}
