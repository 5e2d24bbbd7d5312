// Stand-in for StrangeIoC's command binding (the library is not rebuilt here).
using strange.framework.impl;

namespace strange.extensions.command.impl
{
    /// <summary>
    /// A signal type and its commands, run in the order they were bound.
    /// </summary>
    public class CommandBinding : Binding
    {
        public CommandBinding To<T>() where T : Command
        {
            values.Add(typeof(T));
            return this;
        }
    }
}
