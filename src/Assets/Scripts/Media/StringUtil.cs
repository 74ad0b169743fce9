/*
 * String helpers for alphanumeric checks and for names taken from media file names.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

public static class StringUtil
{
    public static bool ContainsAlphanumerics(string text)
    {
        return text != null && text.Any(char.IsLetterOrDigit);
    }

    // Readable name from a media file name: no extension, underscores as spaces, single spaces.
    public static string GenerateFormattedNameFromMediaFileFilename(MediaFile mediaFile)
    {
        string filename = mediaFile.filename ?? "";
        if (filename == MediaFileUtil.NOT_FOUND)
        {
            return filename;
        }
        // For "My__Game_Disk.prg": the extension is dropped, giving "My__Game_Disk", underscores
        // become spaces, and the regex below collapses the double space, giving "My Game Disk".
        string name = Path.GetFileNameWithoutExtension(filename).Replace('_', ' ');
        return Regex.Replace(name, @"\s+", " ").Trim();
    }

    public static string GetStringAfterLastUnderscore(string text)
    {
        // With no underscore, LastIndexOf gives -1, so the whole string comes back.
        return text.Substring(text.LastIndexOf('_') + 1);
    }
}
