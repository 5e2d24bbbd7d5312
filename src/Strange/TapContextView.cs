using System;
using strange.extensions.context.api;

namespace PrineRex.Strange
{
    // PrineRex.Context would hide a plain Context here.
    using Context = strange.extensions.context.api.Context;

    /// <summary>
    /// Makes its context on Awake, with itself as the context's view, and starts it.
    /// </summary>
    public class TapContextView<TContext> : ContextView where TContext : Context
    {
        protected virtual void Awake()
        {
            // An array, since a lone MonoBehaviour would convert to bool and pick the nonPublic overload.
            context = (TContext)Activator.CreateInstance(typeof(TContext), new object[] { this });
            context.Start();
        }
    }
}
