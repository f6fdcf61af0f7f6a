/// <summary>
/// One map of the launcher's map list. Path is relative to the game folder.
/// </summary>
public class MapEntry
{
    public string Category;
    public string Name;
    public string Path;
    public string Author;
    public string Md5;
    public int MaxPlayers;
}
