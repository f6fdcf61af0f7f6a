using System;
using System.IO;

/// <summary>
/// Appends timestamped lines to the launcher's log file in the base directory.
/// </summary>
public static class DebugLog
{
    private static readonly object sync = new object();

    public static void Write(string text)
    {
        lock (sync)
        {
            File.AppendAllText(AppPaths.BasePath + "launcher.log",
                "[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + text + Environment.NewLine);
        }
    }
}
