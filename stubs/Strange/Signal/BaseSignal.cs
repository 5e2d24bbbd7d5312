// Stand-in for StrangeIoC's signal base (the library is not rebuilt here).
using System;

namespace strange.extensions.signal.impl
{
    /// <summary>
    /// What the command binder needs of every signal: its declared payload types, and a hook that
    /// each dispatch calls after the listeners.
    /// </summary>
    public abstract class BaseSignal
    {
        internal readonly Type[] payloadTypes;
        internal Action<object[]> commandListener;

        protected BaseSignal(params Type[] payloadTypes)
        {
            this.payloadTypes = payloadTypes;
        }

        protected void DispatchToCommands(params object[] payload)
        {
            if(commandListener != null) commandListener(payload);
        }
    }
}
