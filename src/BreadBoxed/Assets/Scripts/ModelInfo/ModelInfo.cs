/*
 * Declares what every machine model must describe: a panel title, a scene name and fourteen
 * label-and-value pairs. It derives from MonoBehaviour, and each Properties subclass hands out an
 * instance through GetModelInfo.
 */
using System;
using UnityEngine;

// base class
public abstract class ModelInfo : MonoBehaviour
{
    public abstract string GetModelPanelTitle();
    public abstract string GetScene();
    public abstract Tuple<string, string> GetModel();

    public abstract Tuple<string, string> GetReleaseDate();

    public abstract Tuple<string, string> GetOS();

    public abstract Tuple<string, string> GetCPU();

    public abstract Tuple<string, string> GetMemory();

    public abstract Tuple<string, string> GetGraphics();

    public abstract Tuple<string, string> GetTextResolution();

    public abstract Tuple<string, string> GetSound();

    public abstract Tuple<string, string> GetEmulator();

    public abstract Tuple<string, string> GetMonitor();

    public abstract Tuple<string, string> GetTapeDrive();

    public abstract Tuple<string, string> GetDiskDrive();

    public abstract Tuple<string, string> GetPrinter();

    public abstract Tuple<string, string> GetGameController();
}
