/*
 * Base view for the project's mediated objects; it adds nothing to the library's View.
 */
using strange.extensions.mediation.impl;

namespace PrineRex.Strange
{
    public class TapView : View
    {
    }
}
