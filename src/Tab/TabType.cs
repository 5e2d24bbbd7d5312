/*
 * Names the three tabs the UI can show: level packs, gameplay and marketplace.
 */
namespace PrineRex.Tab
{
    public enum TabType
    {
        LevelPacks,
        Gameplay,
        Marketplace
    }
}
