/*
 * Lights the footer keyboard indicator while the emulator window is present and in the foreground.
 * UpdateActive sets it from emulator presence, then rechecks the foreground window after half a
 * second. It keeps rechecking every second until the window loses the foreground, at which point
 * polling stops.
 */
using System.Collections;
using UnityEngine;

public class FooterKeyboardController : MonoBehaviour
{
    private GameController gameController;
    private Monitor monitor;

    public GameObject FooterKeyboardActive;

    private bool active;

    // Start is called before the first frame update
    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        monitor = FindObjectOfType<Monitor>();
    }

    public void FocusEmulator()
    {

    }

    public void EnterPlayMode()
    {
        if (monitor)
        {
            // Only done when a Monitor was found at Start.
            monitor.SetReceiveShadows(false);
        }
    }

    public void UpdateActive()
    {
        SetActive(gameController.vice.IsEmulatorPresent());
        StartCoroutine(DelayedActiveCheck(0.5f));
    }

    private void SetActive(bool active)
    {
        this.active = active;
        FooterKeyboardActive.SetActive(active);
    }

    IEnumerator DelayedActiveCheck(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        SetActive(gameController.vice.IsForegroundWindow());
        if (active)
        {
            StartCoroutine(DelayedActiveCheck(1f));
        }
    }
}
