/*
 * Supplies the fixed Commodore PET 2001-8 facts by overriding every ModelInfo getter with constant
 * strings. Each spec pair holds a label and a value. The tape getter labels its row "Cassette
 * Unit" rather than "Tape drive". The game controller getter returns an empty pair, unlike the
 * other two models.
 */
using System;
using UnityEngine;

public class PetModelInfo : ModelInfo
{
    public override string GetModelPanelTitle()
    {
        return "PET 2001";
    }

    public override string GetScene()
    {
        // The scene name "PET2001-8" differs from the panel title "PET 2001", so the two strings
        // cannot be swapped.
        return "PET2001-8";
    }

    public override Tuple<string, string> GetModel()
    {
        return Tuple.Create("Model", "Commodore PET 2001-8");
    }

    public override Tuple<string, string> GetReleaseDate()
    {
        return Tuple.Create("Release date", "January 1977");
    }

    public override Tuple<string, string> GetOS()
    {
        return Tuple.Create("Operating system", "Commodore KERNAL / BASIC 1.0 / 2.0 / 4.0");
    }

    public override Tuple<string, string> GetCPU()
    {
        return Tuple.Create("CPU", "MOS Technology 6502 @ 1 MHz");
    }

    public override Tuple<string, string> GetMemory()
    {
        return Tuple.Create("Memory", "4, 8, 16, 32 KB RAM");
    }

    public override Tuple<string, string> GetGraphics()
    {
        return Tuple.Create("Graphics", "320 x 200 monochrome");
    }

    public override Tuple<string, string> GetTextResolution()
    {
        return Tuple.Create("Text resolution", "40×25 characters");
    }

    public override Tuple<string, string> GetSound()
    {
        return Tuple.Create("Sound", "None or beeper");
    }

    public override Tuple<string, string> GetEmulator()
    {
        return Tuple.Create("Emulator", "VICE (the Versatile Commodore Emulator)");
    }

    public override Tuple<string, string> GetMonitor()
    {
        return Tuple.Create("Monitor", "Integrated 9\" monochome CRT monitor (white / green phosphor)");
    }

    public override Tuple<string, string> GetTapeDrive()
    {
        return Tuple.Create("Cassette Unit", "Integrated C2N Cassette Unit");
    }

    public override Tuple<string, string> GetDiskDrive()
    {
        return Tuple.Create("Disk Drive", "CBM 4040 Dual Disk Drive");
    }

    public override Tuple<string, string> GetPrinter()
    {
        return Tuple.Create("Printer", "CBM 4022 Dot Matrix Printer");
    }
    
    public override Tuple<string, string> GetGameController()
    {
        // No controller is listed for this model, so both label and value are empty strings rather
        // than null. This matches PetProperties, which defaults JOYSTICK_CONNECTED to false.
        return Tuple.Create("", "");
    }
}
