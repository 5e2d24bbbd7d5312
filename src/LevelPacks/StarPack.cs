/*
 * Exposes the star pack's level-pack ID as a constant for comparisons.
 */
namespace PrineRex.LevelPacks
{
    public static class StarPack
    {
        public const int ID = 666;
    }
}
