/*
 * Builds the VICE VIC-20 command line and gives the window title that the shared launcher searches
 * for. Fixed options set PAL video, VIC display flags, the remote monitor and a 1541 drive on unit
 * 8. Disk, tape and cartridge images follow when the machine properties flag them attached.
 */
using System.Collections.Generic;
using UnityEngine;

public class ViceVIC20 : ViceProcess
{
    public override string GetProcessArgs()
    {
        List<string> programArgs = new List<string>();
        string configFile = string.Format("\"{0}/vice.ini\"", Application.streamingAssetsPath);
        programArgs.Add("-config " + configFile);
        programArgs.Add("-logfile xvic.log");
        programArgs.Add("+vsync");
        programArgs.Add("-keymap 1");
        programArgs.Add("-keyboardmapping 0");
        programArgs.Add("-pal");
        programArgs.Add("+VICvcache");
        programArgs.Add("+VICdscan");
        programArgs.Add("+VICdsize");
        programArgs.Add("-VICfilter 0");
        programArgs.Add("-VICborders 0");
        programArgs.Add("-autostartprgmode 1");
        programArgs.Add("-remotemonitor");
        programArgs.Add("-nativemonitor");
        // Only control port 1 is configured here, while the C64 arguments set two ports.
        programArgs.Add("-controlport1device 1");
        programArgs.Add("-drivesound");
        programArgs.Add("-drive8type 1541");
        if (gameController.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED))
        {
            programArgs.Add("-8 \"" + gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH) + "\"");
        }
        if (gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED))
        {
            programArgs.Add("-1 \"" + gameController.props.GetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH) + "\"");
        }        
        // The cartridge is passed with -cartA rather than the C64's -cartcrt, so the same CART1
        // properties map to a different option on each machine.
        if (gameController.props.IsMachinePropTrue(Properties.PropName.CART1_ATTACHED))
        {
            programArgs.Add("-cartA \"" + gameController.props.GetMachineProp(Properties.PropName.CART1_FILE_FULLPATH) + "\"");
        }
        Debug.Log("args: " + string.Join("\n", programArgs));
        return string.Join(" ", programArgs);
    }

    public override string GetEmuWindowName()
    {
        return "VICE (VIC20)";
    }

}
