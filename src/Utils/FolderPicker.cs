using SFB;

public static class FolderPicker
{
    // Opens the folder dialog on the given folder; the chosen folder, or the given one when cancelled.
    public static string PickFolder(string initialPath)
    {
        string[] folders = StandaloneFileBrowser.OpenFolderPanel("Select folder", initialPath, false);
        return folders.Length > 0 && folders[0] != "" ? folders[0] : initialPath;
    }
}
