/// <summary>
/// Runtime tile kinds, with Empty at 0 so a default enum value means an empty tile.
/// </summary>
public enum TileType
{
    Empty = 0,
    Standard = 1,
    Source = 2,
    Destination = 3,
    Wifi = 4,
    Multicolor = 5,
    ForcedColor = 6,

    Star = 7
}
