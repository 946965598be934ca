/// <summary>
/// Window min and max info as five GridPoint fields: reserved, max size, max position, then min and
/// max track sizes.
/// </summary>
public struct WindowMinMaxInfo
{
    public GridPoint ptReserved;
    public GridPoint ptMaxSize;
    public GridPoint ptMaxPosition;
    public GridPoint ptMinTrackSize;
    public GridPoint ptMaxTrackSize;
}
