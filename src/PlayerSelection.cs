/// <summary>
/// One player row of the skirmish screen. Index 0 of side, start and color means Random.
/// </summary>
public class PlayerSelection
{
    public string Name;
    public int Side;
    public int StartingLocation;
    public int Color;
    public int Team;

    public PlayerSelection(string name, int side, int startingLocation, int color, int team)
    {
        Name = name;
        Side = side;
        StartingLocation = startingLocation;
        Color = color;
        Team = team;
    }
}
