using System;
using System.Diagnostics;

namespace LANNOLOR.Flooding.GUI.Utility
{
    /// <summary>
    /// Hands a file to the system to open with the program that goes with its type. Mono's
    /// Process.Start refuses a file that is not a program itself, so on Linux the file goes to
    /// xdg-open.
    /// </summary>
    public static class SystemFile
    {
        public static void Open(string path)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false }).Dispose();
            else
                Process.Start(path);
        }
    }
}
