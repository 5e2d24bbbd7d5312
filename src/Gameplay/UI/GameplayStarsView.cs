/*
 * Collects the GameplayStar children at Awake, leaving out inactive ones. SetStars then shows and
 * lights the first of them.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace PrineRex.Gameplay.UI
{
    public class GameplayStarsView : View
    {
        GameplayStar[] stars;

        protected override void Awake()
        {
            stars = GetComponentsInChildren<GameplayStar>();
            base.Awake();
        }

        public void SetStars(int stars, int maxStars)
        {
            for (int i = 0; i < this.stars.Length; i++)
            {
                // With stars=2, maxStars=3 and five children, stars 0 and 1 are lit, star 2 is
                // shown unlit, and stars 3 and 4 are hidden.
                this.stars[i].gameObject.SetActive(i < maxStars);
                this.stars[i].SetActive(i < stars);
            }
        }
    }
}
