using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrineRex.Utils.ReorderableList
{
    /// <summary>
    /// A serialized list (the field "array") that the editor draws as a reorderable list.
    /// </summary>
    [Serializable]
    public class ReorderableArray<T>
    {
        [SerializeField] private List<T> array = new List<T>();

        public T this[int index]
        {
            get { return array[index]; }
            set { array[index] = value; }
        }

        public int Count
        {
            get { return array.Count; }
        }

        public void Add(T item)
        {
            array.Add(item);
        }

        public List<T>.Enumerator GetEnumerator()
        {
            return array.GetEnumerator();
        }
    }
}
