/*
 * Shows collected stars against the total on a two-value counter, and hides the whole view when no
 * stars exist.
 */
using PrineRex.Strange;
using PrineRex.Utils.UI;
using UnityEngine;

namespace PrineRex.LevelPacks
{
    public class HomeStarsView : TapView
    {
        [SerializeField] private IntCounter counter;

        public void SetStars(int numStars)
        {
            counter.Value1 = numStars;
        }

        public void SetTotal(int totalStars)
        {
            counter.Value2 = totalStars;

            // A total of zero means no pack awards stars, so the counter is hidden.
            gameObject.SetActive(totalStars > 0);
        }
    }
}
