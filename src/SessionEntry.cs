/// <summary>
/// One session file of the user's Files folder.
/// </summary>
public class SessionEntry
{
    public string Title;
    public string Type;
}
