/*
 * Shows frames per second in the footer while the monitor is powered. Update starts LogFPS once
 * per second when monitor power turns on and cancels it when power goes off. LogFPS reads and
 * resets the Monitor's refreshCounter, so the shown number is the count of refreshes in the last
 * second.
 */
using TMPro;
using UnityEngine;

public class FooterFpsLogger : MonoBehaviour
{
    public TextMeshProUGUI footerFPS;
    public GameController gameController;
    public Monitor monitor;
    public bool loggingOn;

    private int FPS;
    private int lastCounterValue;

    void Start()
    {
        gameController = FindObjectOfType<GameController>();
        monitor = FindObjectOfType<Monitor>();
        lastCounterValue = 0;
        FPS = 0;
        footerFPS.text = "FPS: " + FPS.ToString();
        loggingOn = false;
    }

    void Update()
    {
        if (!loggingOn && gameController.machineState.monitorPowerOn)
        {
            loggingOn = true;
            // The Monitor is looked up again at each power-on instead of reusing the one found at
            // Start.
            monitor = FindObjectOfType<Monitor>();
            monitor.refreshCounter = 0;
            lastCounterValue = 0;
            InvokeRepeating("LogFPS", 1f, 1f);
        } else if (loggingOn && !gameController.machineState.monitorPowerOn)
        {
            loggingOn = false;
            Debug.Log("cancelinvoke from update");
            CancelInvoke();
        }
    }

    void LogFPS()
    {
        if (!monitor || !loggingOn)
        {
            Debug.Log("cancelinvoke from log");
            CancelInvoke();
            loggingOn = false;
            return;
        }
        // lastCounterValue stays 0, so for example a counter of 50 after one second shows FPS: 50.
        FPS = monitor.refreshCounter - lastCounterValue;
        monitor.refreshCounter = 0;
        lastCounterValue = 0;
        footerFPS.text = "FPS: " + FPS.ToString();
    }
}
