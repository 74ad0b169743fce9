/*
 * Unpacks a zip archive into a folder, overwriting files already there, and returns false after
 * logging when anything throws; entries written before the failure stay on disk.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class FileUtil
{
    public static bool ExtractZipFile(string zipFilePath, string destinationDir)
    {
        try
        {
            Directory.CreateDirectory(destinationDir);
            string rootDir = Path.GetFullPath(destinationDir);
            // The trailing separator keeps a sibling such as C:\out2\x from passing the prefix
            // check for C:\out.
            if (!rootDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                rootDir += Path.DirectorySeparatorChar;
            using (ZipArchive archive = ZipFile.OpenRead(zipFilePath))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string path = Path.GetFullPath(Path.Combine(destinationDir, entry.FullName));
                    // An entry such as ../x resolves outside the folder and ends the whole
                    // extraction.
                    if (!path.StartsWith(rootDir, StringComparison.Ordinal))
                        throw new IOException("Entry is outside the destination directory: " + entry.FullName);
                    // An empty Name marks a directory entry, whose full name ends in a slash.
                    if (entry.Name == "")
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
            return true;
        }
        catch (Exception e)
        {
            Debug.Log("Unable to extract " + zipFilePath + ": " + e.Message);
            return false;
        }
    }
}
