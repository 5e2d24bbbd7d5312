// Stand-in for StrangeIoC's strange.extensions.signal.impl.Signal<T> (the library is not rebuilt here).
using System;

namespace strange.extensions.signal.impl
{
    public class Signal<T> : BaseSignal
    {
        private Action<T> listener;

        public Signal() : base(typeof(T))
        {
        }

        public void AddListener(Action<T> callback)
        {
            // A callback added twice runs twice here; StrangeIoC adds each callback only once.
            listener += callback;
        }

        public void RemoveListener(Action<T> callback)
        {
            listener -= callback;
        }

        public void Dispatch(T arg)
        {
            if(listener != null) listener(arg);
            DispatchToCommands(arg);
        }
    }
}
