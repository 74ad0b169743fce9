/*
 * Builds the command line that starts the VICE C64 emulator, and gives the window title that
 * ViceProcess searches for after launch. Fixed options set up video, sound, the drive and the
 * remote monitor. Disk, tape and cartridge images are added only when the machine properties mark
 * them attached.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViceC64 : ViceProcess
{
    public override string GetProcessArgs()
    {
        List<string> programArgs = new List<string>();
        // The config path is wrapped in quotes so a streaming-assets path with spaces stays one
        // argument.
        string configFile = string.Format("\"{0}/vice.ini\"", Application.streamingAssetsPath);
        programArgs.Add("-config " + configFile);
        programArgs.Add("-logfile x64.log");
        programArgs.Add("-speed 100");
        programArgs.Add("+warp");
        programArgs.Add("+vsync");
        programArgs.Add("-keyboardmapping 0");
        programArgs.Add("-pal");
        programArgs.Add("-VICIIborders 0");
        programArgs.Add("-VICIImodel 6569");
        programArgs.Add("-sidenginemodel 256"); // VICE optimized 8580/2
        programArgs.Add("-autostartprgmode 1");
        programArgs.Add("-remotemonitor");
        programArgs.Add("-nativemonitor");
        programArgs.Add("-controlport1device 1");
        programArgs.Add("-controlport2device 1");
        programArgs.Add("-drivesound");
        programArgs.Add("-drive8type 1541");
        // Image paths come from the machine properties and are quoted: a disk goes to unit 8 with
        // -8, a tape with -1, a cartridge with -cartcrt.
        if (gameController.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED))
        {
            programArgs.Add("-8 \"" + gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH) + "\"");
        }
        if (gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED))
        {
            programArgs.Add("-1 \"" + gameController.props.GetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH) + "\"");
        }
        if (gameController.props.IsMachinePropTrue(Properties.PropName.CART1_ATTACHED))
        {
            programArgs.Add("-cartcrt \"" + gameController.props.GetMachineProp(Properties.PropName.CART1_FILE_FULLPATH) + "\"");
        }
        Debug.Log("args:\n" +string.Join("\n",programArgs));
        // The options are joined with spaces into the single Arguments string; the log above joins
        // them with newlines only for display.
        return string.Join(" ", programArgs);
    }

    public override string GetEmuWindowName()
    {
        return "VICE (C64SC)";
    }

    
}
