using UnityEngine;

// Override UpdateInfoTexts() in each machine
public abstract class InfoTextUpdater : MonoBehaviour
{
    /// <summary>
    /// Each machine's subclass writes its own texts here, so callers need not know which machine is
    /// loaded.
    /// </summary>
    public abstract void UpdateInfoTexts();
}
