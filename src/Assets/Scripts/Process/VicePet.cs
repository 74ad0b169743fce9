/*
 * Builds the VICE PET command line as a 2001 model with -ramsize 8, CRTC display options and a
 * 2031 drive on unit 8, and gives the window title used to find the emulator window. Disk and tape
 * images are added only when the machine properties flag them attached.
 */
using System.Collections.Generic;
using UnityEngine;
using static Properties;

public class VicePet : ViceProcess
{
    public override string GetProcessArgs()
    {
        List<string> programArgs = new List<string>();
        string configFile = string.Format("\"{0}/vice.ini\"", Application.streamingAssetsPath);
        programArgs.Add("-config " + configFile);
        programArgs.Add("-logfile xpet.log");
        programArgs.Add("+vsync");
        programArgs.Add("-keyboardmapping 0");
        programArgs.Add("-keymap 3");
        programArgs.Add("-poskeymap gtk3_grus_pos.vkm");
        programArgs.Add("-keyboardtype 4");
        programArgs.Add("-pal");
        programArgs.Add("-model 2001");
        programArgs.Add("-ramsize 8");
        programArgs.Add("-videosize 0");
        programArgs.Add("+crtc");
        programArgs.Add("+CRTCvcache");
        programArgs.Add("+CRTCdscan");
        programArgs.Add("+CRTCdsize");
        programArgs.Add("+CRTCstretchvertical");
        programArgs.Add("-CRTCfilter 1");
        programArgs.Add("-CRTCextpal");
        // The palette file name is the monitor colour scheme setting plus .vpl, so a scheme value
        // of green gives -CRTCpalette green.vpl.
        programArgs.Add(string.Format("-CRTCpalette {0}.vpl", gameController.props.GetMachineProp(SettingsPropName.MONITOR_COLOR_SCHEME)));
        programArgs.Add("-CRTCaudioleak");
        programArgs.Add("-eoiblank");
        programArgs.Add("-autostartprgmode 1");
        programArgs.Add("-soundvolume 20");
        programArgs.Add("-drivesound");
        programArgs.Add("-drivesoundvolume 2800");
        programArgs.Add("-drive8type 2031");
        programArgs.Add("-remotemonitor");
        programArgs.Add("-nativemonitor");
                
        // No cartridge option exists for this machine; only the disk and tape flags are checked at
        // startup.
        if (gameController.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED))
        {
            programArgs.Add("-8 \"" + gameController.props.GetMachineProp(Properties.PropName.DISK1_FILE_FULLPATH) + "\"");
        }
        if (gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED))
        {
            programArgs.Add("-1 \"" + gameController.props.GetMachineProp(Properties.PropName.TAPE1_FILE_FULLPATH) + "\"");
        }
        

        Debug.Log("args: " + string.Join("\n", programArgs));
        // The options are joined with spaces into the one argument string used for the process
        // start.
        return string.Join(" ", programArgs);
    }

    public override string GetEmuWindowName()
    {
        return "VICE (PET)";
    }

    
}
