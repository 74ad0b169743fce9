/*
 * Supplies the fixed Commodore 64 facts by overriding every abstract getter of ModelInfo. Each
 * spec getter returns a pair: a row label first and its value second. The title and scene getters
 * return single strings. Nothing is computed or stored, so callers may call the getters in any
 * order and as often as they like.
 */
using System;
using UnityEngine;

public class C64ModelInfo : ModelInfo
{
    public override string GetModelPanelTitle()
    {
        return "COMMODORE 64";
    }

    public override string GetScene()
    {
        // This returns a scene identifier, not the display title. PetModelInfo shows that the two
        // can differ, so callers must not use one in place of the other.
        return "C64";
    }

    public override Tuple<string, string> GetModel()
    {
        return Tuple.Create("Model", "Commodore 64");
    }

    public override Tuple<string, string> GetReleaseDate()
    {
        return Tuple.Create("Release date", "August 1982");
    }

    public override Tuple<string, string> GetOS()
    {
        return Tuple.Create("Operating system", "Commodore KERNAL / BASIC 2.0");
    }

    public override Tuple<string, string> GetCPU()
    {
        return Tuple.Create("CPU", "MOS Technology 6510 @ 1 MHz");
    }

    public override Tuple<string, string> GetMemory()
    {
        return Tuple.Create("Memory", "64 KB RAM / 20 KB ROM");
    }

    public override Tuple<string, string> GetGraphics()
    {
        return Tuple.Create("Graphics", "320 × 200, 16 colors, 8 sprites");
    }

    public override Tuple<string, string> GetTextResolution()
    {
        return Tuple.Create("Text resolution", "40×25 characters");
    }

    public override Tuple<string, string> GetSound()
    {
        return Tuple.Create("Sound", "3-channel, 4 waveforms, 8 octaves");
    }

    public override Tuple<string, string> GetEmulator()
    {
        // The same emulator text appears in all three model classes. Editing it here leaves the
        // PET and VIC-20 classes unchanged.
        return Tuple.Create("Emulator", "VICE (the Versatile Commodore Emulator)");
    }

    public override Tuple<string, string> GetMonitor()
    {
        return Tuple.Create("Monitor", "Commodore 1702 Video Monitor (13\" CRT color monitor)");
    }

    public override Tuple<string, string> GetTapeDrive()
    {
        return Tuple.Create("Tape drive", "Commodore Datasette 1530");
    }

    public override Tuple<string, string> GetDiskDrive()
    {
        return Tuple.Create("Disk drive", "Commodore 1541 Floppy Drive");
    }

    public override Tuple<string, string> GetPrinter()
    {
        return Tuple.Create("Printer", "MPS 801 Dot Matrix Printer");
    }

    public override Tuple<string, string> GetGameController()
    {
        return Tuple.Create("Game Controller", "Joystick, Paddles");
    }
}
