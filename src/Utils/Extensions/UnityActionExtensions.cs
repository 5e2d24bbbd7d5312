using UnityEngine.Events;

namespace PrineRex.Utils.Extensions
{
    /// <summary>
    /// Calls the action's listeners; does nothing when there is none.
    /// </summary>
    public static class UnityActionExtensions
    {
        public static void Dispatch(this UnityAction action)
        {
            action?.Invoke();
        }

        public static void Dispatch<T>(this UnityAction<T> action, T arg)
        {
            action?.Invoke(arg);
        }

        public static void Dispatch<T1, T2>(this UnityAction<T1, T2> action, T1 arg1, T2 arg2)
        {
            action?.Invoke(arg1, arg2);
        }
    }
}
