/*
 * Launches a VICE emulator as a hidden child process and tracks its window, so the host
 * application stays in front while it sends the emulator keystrokes. SetPower(true) records the
 * foreground window and starts a background thread. That thread starts the process, polls for the
 * emulator window, moves it off-screen and hides it, then blocks until the process exits. A
 * main-thread coroutine waits for the emuWindowUpAndRunning flag set by that thread and then runs
 * the game controller's startup post actions. SetPower(false) closes the connection through the
 * remote monitor client before closing the process, and subclasses supply only the argument string
 * and the window title.
 */
using System;
using System.Collections;
using System.Threading;
using UnityEngine;

public abstract class ViceProcess : MonoBehaviour, IEmuProcess, IMachineStartupPostAction
{
    public GameController gameController;

    /// <summary>
    /// Static, so the process and the thread-running flag are shared by every ViceProcess subclass
    /// instance; one machine type sees another's live process in IsEmulatorRunning.
    /// </summary>
    private static System.Diagnostics.Process emulatorProcess;
    /// <summary>
    /// Handle of the host application window, captured at power-on; focus returns to it after
    /// launch, and it is a keyboard input target.
    /// </summary>
    private int breadboxWindowHandle = 0;
    /// <summary>
    /// Stays 0 until the launch thread finds the emulator window; IsEmulatorPresent and
    /// IsEmulatorRunning treat 0 as no emulator.
    /// </summary>
    public int emuWindowHandle = 0;
    /// <summary>
    /// Written by the launch thread once the window is hidden, and polled by
    /// DelayedMachineStartupPostActions on the main thread.
    /// </summary>
    public bool emuWindowUpAndRunning = false;

    private Thread emulatorThread;
    private static bool emulatorThreadRunning = false;
    void Start()
    {
        this.emuWindowHandle = 0;        
        this.emuWindowUpAndRunning = false;
        breadboxWindowHandle = (int)WinApi.GetForegroundWindow();
        emulatorThreadRunning = false;
    }

    // Update is called once per frame
    void Update()
    {

        
    }

    public abstract string GetProcessArgs();
    public abstract string GetEmuWindowName();

    public void SetPower(bool powerOn)
    {
        if (powerOn)
        {
            // Set breadbox window id, to fallback to it when starting emuxlator.
            breadboxWindowHandle = (int)WinApi.GetForegroundWindow();
            this.StartEmulatorThread();            
        } else
        {
            this.ShutDownEmulator();
        }
    }

    private void StartEmulatorThread()
    {
        gameController.EmulatorPowerOnPreActions();
        // Both checks must pass, so a power-on while the launch thread runs or while a same-titled
        // window exists only logs.
        if (IsEmulatorReadyToRun() && emulatorThreadRunning == false)
        {
            try
            {                              
                emulatorThread = new Thread(new ThreadStart(this.StartEmulatorInThread))
                {
                    IsBackground = true
                };
                emulatorThread.Start();
                // Registers this object as a startup post action; the coroutine below triggers the
                // controller's post actions only after the window is up.
                gameController.AddOrReplaceStartupPostAction(this);
                this.StartCoroutine(this.DelayedMachineStartupPostActions());
                Debug.Log("VICE thread started.");
            }
            catch (Exception e)
            {
                Debug.Log("Emulator Thread exception " + e);
            }
        } else
        {
            Debug.Log("StartEmulatorThread triggered, but VICE thread is already running?");
        }
    }

    private void StartEmulatorInThread()
    {
        // The using block disposes the process when the thread leaves it, which normally happens
        // only after the emulator exits, because the thread blocks in WaitForExit below.
        using (emulatorProcess = new System.Diagnostics.Process())
        {
            emulatorProcess.StartInfo.WorkingDirectory = GetEmulatorWorkingDirectory();
            emulatorProcess.StartInfo.FileName = GetEmulatorExecutable();
            emulatorProcess.StartInfo.Arguments = this.GetProcessArgs();
            emulatorProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
            emulatorProcess.StartInfo.UseShellExecute = false;
            emulatorProcess.StartInfo.CreateNoWindow = true;

            emulatorThreadRunning = emulatorProcess.Start();            

            // WaitForInputIdle waits until the emulator's GUI is idle and waiting for input before
            // the window search begins.
            emulatorProcess.WaitForInputIdle();
            string emuWindowName = GetEmuWindowName();
            int counter = 0;
            // Get emu window id
            do {
                Thread.Sleep(1);
                // Searches by the window class and the exact title, retrying about every
                // millisecond for up to 20000 attempts; the search also stops if the process
                // exits, which leaves the handle at 0.
                emuWindowHandle = WinApi.FindWindow("gdkWindowToplevel", emuWindowName);
                counter++;
            } while (emuWindowHandle == 0 && emulatorProcess.HasExited == false && counter < 20000);

            // When Vice process window ready set window out of the visiable display.
            // Mimimizing emu window not good idea due to breadbox window must able to be set as active window.            
            WinApi.SetWindowPos((IntPtr)emuWindowHandle, -2, -500, -500, 0, 0, 1 /* SWP_NOSIZE */);

            // Retries the hide up to 10000 times until ShowWindow returns true; if it never does,
            // started stays false.
            counter = 0;
            int maxCount = 10000;
            bool success = false;
            do
            {
                success = WinApi.ShowWindow(emuWindowHandle, WinApi.SW_HIDE);
                counter++;
                Thread.Sleep(1);
            } while (success == false && counter < maxCount);

            bool started = success && counter < maxCount;

            // After vice process window hidden, set breadbox as active window.
            WinApi.SetForegroundWindow(breadboxWindowHandle);

            // Only a confirmed hide marks the window as up. Otherwise the process object is
            // released and nulled, so the thread skips WaitForExit and ends, and the waiting
            // coroutine sees the thread die.
            if (started)
            {
                Debug.Log("--- PROCESS STARTED ---");
                Debug.Log("      process.id = " + emulatorProcess.Id);
                Debug.Log("     ProcessName = " + emulatorProcess.ProcessName);
                Debug.Log(" emuWindowHandle = " + emuWindowHandle);
                Debug.Log("          handle = " + emulatorProcess.Handle);

                this.emuWindowUpAndRunning = true;
            }
            else
            {
                Debug.Log("--- PROCESS START FAILED ---");
                emulatorProcess.Close();
                emulatorProcess.Dispose();
                emulatorProcess = null;
            }
            if (emulatorProcess != null)
            {
                // Blocks this background thread for the emulator's lifetime; the running flag is
                // cleared when the process exits on its own.
                emulatorProcess.WaitForExit();
            }
            emulatorThreadRunning = false;
        }
    }

    private void StartEmulator()
    {        
        gameController.EmulatorPowerOnPreActions();
        if (IsEmulatorReadyToRun())
        {
            emulatorProcess = new System.Diagnostics.Process();
            emulatorProcess.StartInfo.WorkingDirectory = GetEmulatorWorkingDirectory();
            emulatorProcess.StartInfo.FileName = GetEmulatorExecutable();
            emulatorProcess.StartInfo.Arguments = this.GetProcessArgs();
            emulatorProcess.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
            emulatorProcess.StartInfo.UseShellExecute = false;

            this.gameController.AddOrReplaceStartupPostAction(this);
            this.StartCoroutine(DelayedMachineStartupPostActions());
            gameController.machineState.machinePowerOn = emulatorProcess.Start();
        }
        
        Debug.Log("machinePowerOn = " + gameController.machineState.machinePowerOn);
    }

    /// <summary>
    /// Launch requires that the executable exists, that no window has this machine's emulator
    /// title, and that no tracked emulator process is live.
    /// </summary>
    public bool IsEmulatorReadyToRun()
    {
        if (IsEmulatorInstalled() == false)
        {
            return false;
        }
        if (IsSomeEmulatorInstanceWithSameNameRunning())
        {
            return false;
        }
        if (IsEmulatorRunning())
        {
            return false;
        }
        return true;
    }

    public bool IsSomeEmulatorInstanceWithSameNameRunning()
    {
        // A null class name matches any top-level window with this title, so a VICE started
        // outside this program also blocks launch.
        return (WinApi.FindWindow(null, this.GetEmuWindowName()) > 0);
    }

    public void SendKeyboardInput(KeyboardStructs.KeyOutLink keyOutLink, bool down, KeyboardStructs.RealModifKeyState modifKeyState, SendInputUtil.ReverseModif reverseModif)
    {
        // Keys are injected only when the window handle is known and the emulator is not already
        // the foreground window.
        if (this.IsEmulatorPresent() && !this.IsForegroundWindow())
        {            
            SendInputUtil.SendKeyboardInput(emuWindowHandle, keyOutLink, down, modifKeyState, reverseModif);           
        }
    }

    public void SendKeyboardInputToBreadboxWindow(KeyboardStructs.KeyOutLink keyOutLink, bool down, KeyboardStructs.RealModifKeyState modifKeyState, SendInputUtil.ReverseModif reverseModif)
    {
        Debug.Log("Sending keypress to BB window handle -> " + this.breadboxWindowHandle);
        SendInputUtil.SendKeyboardInput(this.breadboxWindowHandle, keyOutLink, down, modifKeyState, reverseModif);
    }


    public void Activate()
    {
        if (this.IsEmulatorPresent() && this.IsForegroundWindow() == false)
        {
            WinApi.SetForegroundWindow(emuWindowHandle);
            Thread.Sleep(100);
        }
    }

    private IEnumerator DelayedActivateCheck()
    {
        yield return new WaitForSeconds(0.5f);
        this.Activate();
    }

    public bool IsForegroundWindow()
    {
        return WinApi.IsForegroundWindow((IntPtr)this.emuWindowHandle);
    }

    public bool IsEmulatorPresent()
    {
        return this.emuWindowHandle > 0;
    }

    public bool IsEmulatorRunning()
    {
        if (emulatorProcess == null)
        {
            return false;
        }
        try
        {
            // GetProcessById throws ArgumentException when no process has that id, and reading Id
            // throws InvalidOperationException when the object has no associated process; both
            // count as not running. A live process still counts as not running until its window
            // handle is known.
            System.Diagnostics.Process.GetProcessById(emulatorProcess.Id);
        }
        catch (System.InvalidOperationException)
        {
            return false;
        }
        catch (System.ArgumentException)
        {
            return false;
        }

        return this.emuWindowHandle != 0;
    }

    private void OnDisable()
    {
        // On disable, the monitor connection is dropped at once, with no queued detach commands,
        // and then the process is closed directly.
        if (this.IsEmulatorRunning())
        {
            Debug.Log("Forced shut down! Trying to close VICE emulator.");
            this.gameController.viceMonitorClient.CloseRemoteMonitor();
            this.ShutDownEmulatorPostActions();
        }
    }

    public void ShutDownEmulator()
    {
        if (IsEmulatorRunning())
        {
            Debug.Log("Shutting down VICE emulator");            
            this.gameController.EmulatorPreShutdownActions();
            // Shutdown is asynchronous: the coroutine first lets the monitor client drain its
            // detach commands, then closes the process.
            this.StartCoroutine(this.ShutDownEmulatorAndCloseViceMonitorResources());
        }
    }

    private IEnumerator ShutDownEmulatorAndCloseViceMonitorResources()
    {
        Debug.Log("ShutDownEmulatorAndCloseViceMonitorResources");
        yield return StartCoroutine(this.gameController.viceMonitorClient.SafelyCloseRemoteMonitor());
        Debug.Log("ShutDownEmulatorPostActions - call");
        this.ShutDownEmulatorPostActions();        
    }

    private void ShutDownEmulatorPostActions()
    {
        Debug.Log("ShutDownEmulatorPostActions");
        try
        {
            // Exceptions from CloseMainWindow are ignored so the cleanup below still runs.
            emulatorProcess.CloseMainWindow();
        }
        catch (Exception)
        {

        }
        
        emulatorProcess.Close();
        emulatorProcess.Dispose();        
        // The launch thread is normally blocked in WaitForExit, so it is aborted here.
        emulatorThread.Abort();
        emulatorThreadRunning = false;

        gameController.machineState.machinePowerOn = false;
        gameController.EmulatorShutdownActions();
        // Clearing the handle and the flag makes IsEmulatorPresent and IsEmulatorRunning report no
        // emulator for the next power-on.
        this.emuWindowHandle = 0;
        this.emuWindowUpAndRunning = false;        
    }
        
    private IEnumerator DelayedMachineStartupPostActions()
    {
        // Waits while the launch thread is alive and has not yet marked the window up; if the
        // thread ends without that flag, startup failed and only the spinner is stopped.
        yield return new WaitWhile(delegate {
            return emuWindowUpAndRunning == false && emulatorThread != null && emulatorThread.IsAlive;
        });
        if (emuWindowUpAndRunning == false)
        {
            gameController.footerSpinner.SetSpinnerActive(false);
            yield break;
        }
        // The power-on state is set here on the main thread, and the post actions run 0.7 seconds
        // later.
        gameController.machineState.machinePowerOn = true;
        yield return new WaitForSeconds(0.7f);
        gameController.footerSpinner.SetSpinnerActive(false);
        gameController.RunStartupPostActions();
    }

    public bool IsEmulatorInstalled()
    {
        string emulatorExe = GetEmulatorExecutable();
        if (System.IO.File.Exists(emulatorExe))
        {
            return true;
        } else
        {
            Debug.Log("Emulator Executable not found -> " + emulatorExe);
            return false;
        }
    }

    private string GetEmulatorExecutable()
    {
        // Joins that bin directory with the executable name from the properties;
        // IsEmulatorInstalled checks this path on disk before any launch.
        return System.IO.Path.Combine(GetEmulatorWorkingDirectory(), gameController.props.GetEmulatorExecutable());
    }

    private string GetEmulatorWorkingDirectory()
    {
        // Appends bin to the configured emulator directory; both the executable path and the
        // process working directory use it.
        return System.IO.Path.Combine(gameController.props.GetEmulatorWorkingDirectory(), "bin");
    }

    public void RunStartupPostAction()
    {
        // Only the PET machine turns its monitor on as a startup post action.
        if (gameController.props.GetMachineName() == "PET")
        {
            gameController.machineState.monitorPowerOn = true;
        }
    }
}
