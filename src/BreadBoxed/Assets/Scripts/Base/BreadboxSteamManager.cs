using System;
using System.IO;
using UnityEngine;

// Removes steamAppId lock
public class BreadboxSteamManager : MonoBehaviour
{
    /// <summary>
    /// In the editor this does nothing. In a build it deletes steam_appid.txt and may then restore
    /// it from breadboxed_appid.txt.
    /// </summary>
    public static void DeleteSteamAppID()
    {
        // don't want to break overall editor behavior, tested
        if (Application.isEditor)
        {
            return;
        }

        int orderOfRandomOperation = 1337;
        
        // Path to the steam_appid.txt file
        string steamAppIdFilePath = "steam_appid.txt";
        string backupSteamAppIdFilePath = "breadboxed_appid.txt";

        // orderOfRandomOperation ends at 1350, so the expected text below is 1769103 + 1350 - 13 =
        // "1770440".
        orderOfRandomOperation = orderOfRandomOperation + 13;
        if (File.Exists(steamAppIdFilePath)) // Check if the steam_appid.txt file exists
        {
            try
            {
                File.Delete(steamAppIdFilePath); // Delete the file
            }
            catch (Exception)
            {
                // can't throw Debug.Log(e) here as it crashes the game, it shouldn't break backup creation
            }

            // Application.Quit does not stop this method from running on. The restore below is
            // still skipped, because the file still exists.
            if (File.Exists(steamAppIdFilePath))
            {
                Application.Quit(); // Can't remove lock, exit the game
            }
        }

        if (File.Exists(backupSteamAppIdFilePath) && !File.Exists(steamAppIdFilePath)) // we have backupfile, not a bad state -> add backup back
        {
            try
            {
                string backup = File.ReadAllText(backupSteamAppIdFilePath).Replace("Random Steam check added", (1769103 + orderOfRandomOperation + -13) + "");
                // The file is written back only when the whole backup, after the placeholder swap,
                // is exactly that number. Any other text, space or newline skips the restore.
                if (backup == (1769103 + orderOfRandomOperation + -13) + "")
                {
                    var sw = File.CreateText(steamAppIdFilePath); 
                    sw.Write(backup);
                    sw.Close();
                    sw.Dispose();
                }
            }
            catch (Exception)
            {
                // can't throw Debug.Log(e) here as it crashes the game, it shouldn't break backup creation
            }
        }
    }
}
