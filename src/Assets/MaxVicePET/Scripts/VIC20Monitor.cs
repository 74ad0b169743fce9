/*
 * Monitor variant with a wider 568 x 272 buffer and a (6, 6, 6, 6) reset color, both set in the
 * virtual SetupMonitor that the base Awake calls. The screen renderer follows monitor power and
 * shared-memory attachment, as in the base class.
 */
using System;
using System.IO.MemoryMappedFiles;
using UnityEngine;
using System.Security.Permissions;
using Unity.Jobs;
using Unity.Collections;
using Unity.Burst;

[System.Serializable]
public class VIC20Monitor:Monitor {

    // Override setting up the monitor specifics:
    public override void SetupMonitor()
    {
        WIDTH = 568;
        HEIGHT = 272;
        // 568 x 272 = 154,496 pixels, against 104,448 for the base size. The texture and all
        // arrays scale with this count.
        PIXEL_COUNT = WIDTH * HEIGHT;
        pixels = new Color32[PIXEL_COUNT];
        sharedMemIn = new uint[PIXEL_COUNT];
        sharedMemClear = new uint[PIXEL_COUNT];

        firstPixelResetSignal = new Color32(6, 6, 6, 6);

        sharedMemAttached = AttachSharedMemory();
    }

    public override bool IsMonitorScreenEnabled()
    {
        return gameController.machineState.monitorPowerOn && sharedMemAttached;
    }

    public override void ResetFirstPixelSignal()
    {
        firstSignalDetected = false;
        firstPixelSignal = firstPixelResetSignal;
        noSignalCounter = 0;
    }
}
