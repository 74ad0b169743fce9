using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using UnityEngine;

// Each test starts the player anew, with its own PlayerPrefs folder and its own user32 windows folder,
// and ends any VICE that its windows still name.
public abstract class TestHost : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets a new GUID folder.
    /// </summary>
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "breadbox-test-" + Guid.NewGuid().ToString("N"));
    protected string windowsDir => Path.Combine(dataDir, "windows");

    protected TestHost()
    {
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("BREADBOX_PERSISTENT_DATA_PATH", dataDir);
        Environment.SetEnvironmentVariable("USER32_WINDOWS_DIR", windowsDir);
        // A new player starts with fresh statics; the monitor client's send timer counts on the clock that Host.Reset restarts.
        typeof(ViceMonitorClient).GetField("queueTimer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0f);
        Host.Reset();
        Scenes.Register();
    }

    // A copy of the VICE stand-in of the output folder, so that its logs (in its bin folder) are this test's; its home.
    protected string OwnVice()
    {
        string home = Path.Combine(dataDir, "VICE");
        Directory.CreateDirectory(Path.Combine(home, "bin"));
        foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VICE", "bin")))
        {
            // Logs are skipped so this test's VICE starts with no logs but its own; existing files
            // are overwritten.
            if (!file.EndsWith(".log"))
            {
                File.Copy(file, Path.Combine(home, "bin", Path.GetFileName(file)), true);
            }
        }
        return home;
    }

    public virtual void Dispose()
    {
        Host.Reset();
        foreach (string window in Directory.Exists(windowsDir) ? Directory.GetFiles(windowsDir, "window.*") : new string[0])
        {
            // The first word of a window file's first line is a process id. Only a process that is
            // still running and is not the test itself is killed.
            int pid = int.Parse(File.ReadAllLines(window)[0].Split(' ')[0]);
            if (pid != Process.GetCurrentProcess().Id && File.Exists("/proc/" + pid + "/cmdline"))
            {
                Process.GetProcessById(pid).Kill();
            }
        }
        Environment.SetEnvironmentVariable("USER32_WINDOWS_DIR", null);
        // Deleted last, after the window files have been read.
        Directory.Delete(dataDir, true);
    }
}
