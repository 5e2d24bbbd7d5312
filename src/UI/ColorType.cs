/*
 * Lists a normal color slot and three accent color slots for UI elements.
 */
namespace PrineRex.UI
{
    public enum ColorType
    {
        Normal,
        Accent1,
        Accent2,
        Accent3
    }
}
