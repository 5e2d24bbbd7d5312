/*
 * Language provider interface; it declares no members.
 */
namespace PrineRex.Localization
{
    public interface ILanguageProvider
    {
    }
}
