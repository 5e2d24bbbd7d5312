// Stand-in for StrangeIoC's strange.extensions.signal.impl.Signal<T1,T2> (the library is not rebuilt here).
using System;

namespace strange.extensions.signal.impl
{
    public class Signal<T1, T2> : BaseSignal
    {
        private Action<T1, T2> listener;

        public Signal() : base(typeof(T1), typeof(T2))
        {
        }

        public void AddListener(Action<T1, T2> callback)
        {
            // A callback added twice runs twice here; StrangeIoC adds each callback only once.
            listener += callback;
        }

        public void RemoveListener(Action<T1, T2> callback)
        {
            listener -= callback;
        }

        public void Dispatch(T1 arg1, T2 arg2)
        {
            if(listener != null) listener(arg1, arg2);
            DispatchToCommands(arg1, arg2);
        }
    }
}
