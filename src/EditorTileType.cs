/// <summary>
/// Tile kinds for the editor; most numbers differ from TileType, e.g. Standard is 0 here but 1
/// there.
/// </summary>
public enum EditorTileType
{ 
    Standard = 0,
    Source = 1,
    Destination = 2,
    Wifi = 3,
    Bridge = 4,
    Crossroads = 5,
    ForcedColor = 6,
        
    Star = 7
}
