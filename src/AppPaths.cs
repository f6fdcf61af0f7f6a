using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// Folders, player settings, theme colours and run flags shared by the forms.
/// </summary>
public static class AppPaths
{
    /// <summary>
    /// The folder of the launcher's exe, ending in a separator.
    /// </summary>
    public static string BasePath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

    /// <summary>
    /// The game folder: the folder the launcher is started in, ending in a separator.
    /// </summary>
    public static string GameDirectory = Directory.GetCurrentDirectory().TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

    public static Color ButtonTextColor = Color.FromArgb(0, 185, 0);
    public static Color SelectedTextColor = Color.LimeGreen;
    public static Color TextColor = Color.FromArgb(0, 185, 0);
    public static Color ListBoxColor = Color.Lime;

    public static bool InGame;
    public static bool IsGameRunning;
    public static bool CompatibilityMode;
    public static bool ForceOpenGl;

    public static List<SessionEntry> Sessions = new List<SessionEntry>();
    public static List<int> SessionIndexList = new List<int>();

    /// <summary>
    /// The player name from the settings file.
    /// </summary>
    public static string PlayerName
    {
        get { return AppConfig.GetInstance().GetPlayerName(); }
    }

    public static string Channel
    {
        get { return AppConfig.GetInstance().GetChannel(); }
    }

    public static string Group
    {
        get { return AppConfig.GetInstance().GetGroup(); }
    }

    private static string SessionFolder
    {
        get { return BasePath + "Files" + Path.DirectorySeparatorChar; }
    }

    private static string SessionOrderFile
    {
        get { return SessionFolder + "order.lst"; }
    }

    /// <summary>
    /// Lists one session per file of the Files folder, by name, and the order kept beside them.
    /// </summary>
    public static void LoadSessions()
    {
        Sessions.Clear();
        SessionIndexList.Clear();
        if (!Directory.Exists(SessionFolder))
            return;

        List<string> files = new List<string>(Directory.GetFiles(SessionFolder));
        files.Remove(SessionOrderFile);
        files.Sort(StringComparer.Ordinal);
        foreach (string file in files)
        {
            Sessions.Add(new SessionEntry
            {
                Title = Path.GetFileNameWithoutExtension(file),
                Type = Path.GetExtension(file).TrimStart('.')
            });
        }

        if (File.Exists(SessionOrderFile))
        {
            foreach (string line in File.ReadAllLines(SessionOrderFile))
                SessionIndexList.Add(int.Parse(line));
        }
    }

    /// <summary>
    /// Keeps SessionIndexList in the Files folder for the next start.
    /// </summary>
    public static void SaveSessionOrder()
    {
        Directory.CreateDirectory(SessionFolder);
        File.WriteAllLines(SessionOrderFile, SessionIndexList.ConvertAll(i => i.ToString()));
    }
}
