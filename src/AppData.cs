using System.Collections.Generic;
using System.IO;

/// <summary>
/// The launcher's map list, maps.ini in the game folder: one [section] a map with the keys
/// Name, Path (relative to the game folder), Author, Category, MD5 and MaxPlayers.
/// </summary>
public static class AppData
{
    public static List<MapEntry> Maps = new List<MapEntry>();
    public static List<string> MapCategories = new List<string>();

    public static void Load()
    {
        Maps.Clear();
        MapCategories.Clear();

        MapEntry map = null;
        foreach (string text in File.ReadAllLines(AppPaths.GameDirectory + "maps.ini"))
        {
            string line = text.Trim();
            if (line.StartsWith("["))
            {
                map = new MapEntry();
                Maps.Add(map);
                continue;
            }

            int split = line.IndexOf('=');
            if (map == null || split < 0)
                continue;

            string value = line.Substring(split + 1).Trim();
            switch (line.Substring(0, split).Trim())
            {
                case "Name":
                    map.Name = value;
                    break;
                case "Path":
                    map.Path = value;
                    break;
                case "Author":
                    map.Author = value;
                    break;
                case "Category":
                    map.Category = value;
                    if (!MapCategories.Contains(value))
                        MapCategories.Add(value);
                    break;
                case "MD5":
                    map.Md5 = value;
                    break;
                case "MaxPlayers":
                    map.MaxPlayers = int.Parse(value);
                    break;
            }
        }
    }
}
