using System.Collections.Generic;

namespace PrineRex.Utils.Math
{
    /// <summary>
    /// Picks one of the added items at random, each with the chance of its share of the total
    /// weight. An item added with a count of n stands in the pool n times.
    /// </summary>
    public class ModularRandomizer<T>
    {
        private readonly List<T> items = new List<T>();
        private readonly List<float> weights = new List<float>();
        private float totalWeight;

        public void Add(T item, int count, float weight)
        {
            items.Add(item);
            weights.Add(count * weight);
        }

        public void Initialize()
        {
            totalWeight = 0;
            foreach (var weight in weights)
                totalWeight += weight;
        }

        public bool CanRandomize()
        {
            return totalWeight > 0;
        }

        public T GetRandom()
        {
            var pick = UnityEngine.Random.Range(0f, totalWeight);
            var picked = default(T);
            for (int i = 0; i < items.Count; ++i)
            {
                if (weights[i] <= 0)
                    continue;
                picked = items[i];
                if (pick < weights[i])
                    break;
                pick -= weights[i];
            }
            return picked;
        }
    }
}
