/*
 * Placeholder names for empty media slots, a presence test, and a folder search that turns
 * matching files into MediaFile entries. All four Has checks share one rule: a file counts only
 * when the object exists and its full path is non-empty, so a MediaFile.NoDisk placeholder reads
 * as absent.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class MediaFileUtil
{
    public const string NOT_FOUND = "- Not found -";
    public const string NO_DISK = "- No disk -";
    public const string NO_TAPE = "- No tape -";
    public const string NO_CART = "- No cartridge -";
    public const string NO_FILE = "- No file -";

    public static bool HasActiveDisk(MediaFile mediaFile)
    {
        return HasFile(mediaFile);
    }

    public static bool HasActiveTape(MediaFile mediaFile)
    {
        return HasFile(mediaFile);
    }

    public static bool HasActiveCart(MediaFile mediaFile)
    {
        return HasFile(mediaFile);
    }

    public static bool HasSelectedFile(MediaFile mediaFile)
    {
        return HasFile(mediaFile);
    }

    private static bool HasFile(MediaFile mediaFile)
    {
        return mediaFile != null && !string.IsNullOrEmpty(mediaFile.fileFullpath);
    }

    // Files of the given extension in the folder whose name contains the search criteria (any case), by name.
    public static List<MediaFile> Search(string folder, string searchCriteria, string fileExtension)
    {
        // A missing folder gives an empty list rather than an exception.
        if (!Directory.Exists(folder))
        {
            return new List<MediaFile>();
        }
        // Null becomes empty, and an empty string is contained in every name, so null or blank
        // criteria list every file of the extension.
        string criteria = (searchCriteria ?? "").Trim().ToLowerInvariant();
        // FileInfo.Extension keeps its leading dot, so fileExtension must too: ".PRG" matches
        // "game.prg", while "prg" matches nothing; a null fileExtension throws once a file is
        // tested.
        return new DirectoryInfo(folder).GetFiles()
            .Where(file => file.Extension.ToLowerInvariant() == fileExtension.ToLowerInvariant())
            .Where(file => file.Name.ToLowerInvariant().Contains(criteria))
            .OrderBy(file => file.Name)
            .Select(file => new MediaFile()
                .WithName(Path.GetFileNameWithoutExtension(file.Name))
                .WithFilename(file.Name)
                .WithFileFullpath(file.FullName)
                .WithFileExtension(file.Extension))
            .ToList();
    }
}
