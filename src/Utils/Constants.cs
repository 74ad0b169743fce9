/*
 * Machine names as string constants; GetAllMachines returns a new array of C64, PET and VIC20, in
 * that order, on each call.
 */
using System.Collections.Generic;

public static class Constants
{
    public static class MachineName
    {
        public const string C64 = "C64";
        public const string PET = "PET";
        public const string VIC20 = "VIC20";

        public static IEnumerable<string> GetAllMachines()
        {
            return new[] { C64, PET, VIC20 };
        }
    }
}
