using System;
using System.IO;
using UnityEngine;

// Each test starts the player anew, with its own PlayerPrefs folder.
public abstract class TestHost : IDisposable
{
    protected readonly string dataDir = Path.Combine(Path.GetTempPath(), "breadbox-test-" + Guid.NewGuid().ToString("N"));

    protected TestHost()
    {
        Directory.CreateDirectory(dataDir);
        Environment.SetEnvironmentVariable("BREADBOX_PERSISTENT_DATA_PATH", dataDir);
        Host.Reset();
    }

    public virtual void Dispose()
    {
        Host.Reset();
        Directory.Delete(dataDir, true);
    }
}
