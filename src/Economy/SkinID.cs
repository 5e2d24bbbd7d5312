/*
 * Keeps skin identifier strings in one place so callers compare against shared constants.
 */
namespace PrineRex.Economy
{
    public static class SkinID
    {
        public const string DEFAULT = "default";
        public const string STAR_PACK = "starpack";
    }
}
