// Stand-in for StrangeIoC's strange.extensions.signal.impl.Signal (the library is not rebuilt here).
using System;

namespace strange.extensions.signal.impl
{
    public class Signal : BaseSignal
    {
        private Action listener;

        public void AddListener(Action callback)
        {
            // A callback added twice runs twice here; StrangeIoC adds each callback only once.
            listener += callback;
        }

        public void RemoveListener(Action callback)
        {
            listener -= callback;
        }

        public void Dispatch()
        {
            if(listener != null) listener();
            DispatchToCommands();
        }
    }
}
