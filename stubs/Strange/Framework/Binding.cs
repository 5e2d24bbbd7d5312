// Stand-in for StrangeIoC's strange.framework.impl.Binding (the library is not rebuilt here).
using System;
using System.Collections.Generic;

namespace strange.framework.impl
{
    /// <summary>
    /// The types bound to a key type, in binding order.
    /// </summary>
    public class Binding
    {
        public readonly List<Type> values = new List<Type>();
    }
}
