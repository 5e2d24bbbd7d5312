/*
 * Language provider with no members; UsedImplicitly stops unused-class warnings.
 */
using JetBrains.Annotations;

namespace PrineRex.Localization
{
    [UsedImplicitly]
    public class PreciseLocaleProvider : ILanguageProvider
    {
    }
}
