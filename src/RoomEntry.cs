/// <summary>
/// A game of the lobby's game list, as its host registered it.
/// </summary>
public class RoomEntry
{
    private readonly string channelName, gameName, mapName, hostName, owner;
    private readonly int port;
    private readonly bool isOpen, isLocked, isExternal;

    public RoomEntry(string channelName, string gameName, string mapName, string hostName, string owner,
        int port, bool isOpen, bool isLocked, bool isExternal)
    {
        this.channelName = channelName;
        this.gameName = gameName;
        this.mapName = mapName;
        this.hostName = hostName;
        this.owner = owner;
        this.port = port;
        this.isOpen = isOpen;
        this.isLocked = isLocked;
        this.isExternal = isExternal;
    }

    /// <summary>The room the game is played in.</summary>
    public string ChannelName() { return channelName; }
    public string GameName() { return gameName; }
    public string MapName() { return mapName; }
    /// <summary>The host value the game was started with.</summary>
    public string HostName() { return hostName; }
    /// <summary>The group of the host.</summary>
    public string Owner() { return owner; }
    /// <summary>The most players of the game.</summary>
    public int Port() { return port; }
    /// <summary>The mode of the game.</summary>
    public bool IsOpen() { return isOpen; }
    /// <summary>True when the game has a password.</summary>
    public bool IsLocked() { return isLocked; }
    /// <summary>True when the game was not registered by a launcher.</summary>
    public bool IsExternal() { return isExternal; }
}
