/*
 * Supplies the fixed Commodore VIC-20 facts by overriding every ModelInfo getter with constant
 * strings. The spec getters return pairs of a label and a value. The title and scene getters
 * return plain strings. No state is held, so each call builds a fresh tuple with the same
 * contents.
 */
using System;
using UnityEngine;

public class VIC20ModelInfo : ModelInfo
{
    public override string GetModelPanelTitle()
    {
        return "VIC-20";
    }

    public override string GetScene()
    {
        // The title and the scene name happen to be the same string, "VIC-20". They are separate
        // literals, so changing one does not change the other.
        return "VIC-20";
    }

    public override Tuple<string, string> GetModel()
    {
        return Tuple.Create("Model", "Commodore VIC-20");
    }

    public override Tuple<string, string> GetReleaseDate()
    {
        return Tuple.Create("Release date", "September 1980");
    }

    public override Tuple<string, string> GetOS()
    {
        return Tuple.Create("Operating system", "Commodore KERNAL / BASIC 2.0");
    }

    public override Tuple<string, string> GetCPU()
    {
        return Tuple.Create("CPU", "MOS Technology 6502 @ 1 MHz");
    }

    public override Tuple<string, string> GetMemory()
    {
        return Tuple.Create("Memory", "5 KB RAM (expandable to 32 KB) + 20 KB ROM");
    }

    public override Tuple<string, string> GetGraphics()
    {
        return Tuple.Create("Graphics", "176 × 184, 16 colors");
    }

    public override Tuple<string, string> GetTextResolution()
    {
        // The text grid is 22 columns by 23 rows, much narrower than the 40×25 that the C64 and
        // PET classes return.
        return Tuple.Create("Text resolution", "22×23 characters");
    }

    public override Tuple<string, string> GetSound()
    {
        return Tuple.Create("Sound", "3-square, 1 noise");
    }

    public override Tuple<string, string> GetEmulator()
    {
        return Tuple.Create("Emulator", "VICE (the Versatile Commodore Emulator)");
    }

    public override Tuple<string, string> GetMonitor()
    {
        return Tuple.Create("Monitor", "Commodore 1702 Video Monitor (13\" CRT color monitor)");
    }

    public override Tuple<string, string> GetTapeDrive()
    {
        return Tuple.Create("Cassette Unit", "1530 Datassette Unit Model C2N");
    }

    public override Tuple<string, string> GetDiskDrive()
    {
        return Tuple.Create("Disk Drive", "Commodore 1541 Floppy Drive");
    }

    public override Tuple<string, string> GetPrinter()
    {
        return Tuple.Create("Printer", "VIC 1525 Graphic Printer");
    }

    public override Tuple<string, string> GetGameController()
    {
        return Tuple.Create("Game Controller", "VIC 1311 Joystick, VIC 1312 Paddles");
    }
}
