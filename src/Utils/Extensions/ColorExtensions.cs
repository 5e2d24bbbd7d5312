/*
 * Returns a copy of the colour with a new alpha; Color is a struct, so the original stays
 * unchanged.
 */
using UnityEngine;

namespace PrineRex.Utils.Extensions
{
    public static class ColorExtensions
    {
        public static Color WithAlpha(this Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }
}
