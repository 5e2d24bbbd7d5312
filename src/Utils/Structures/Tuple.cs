namespace PrineRex.Utils.Structures
{
    /// <summary>
    /// A pair of values. It has no equality of its own: two tuples are equal only as the same
    /// reference.
    /// </summary>
    public class Tuple<T1, T2>
    {
        public T1 first;
        public T2 second;

        public Tuple(T1 first, T2 second)
        {
            this.first = first;
            this.second = second;
        }
    }
}
