using System.Collections;
using PrineRex.Audio;
using PrineRex.Gameplay.UI;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace PrineRex.Result
{
    /// <summary>
    /// The result window's star row: the child stars, of which the first totalStars show.
    /// </summary>
    public class ResultStars : View
    {
        public float starDelay = 0.3f;
        public float initDelay = 0.3f;

        [Inject]
        private AudioPlayerModel audioPlayerModel;

        [Inject]
        private AudioClipsConfig audioClipsConfig;

        private GameplayStar[] stars;

        protected override void Awake()
        {
            stars = GetComponentsInChildren<GameplayStar>();
            base.Awake();
        }

        public void SetAnimation(int stars, int totalStars)
        {
            for (var i = 0; i < this.stars.Length; i++)
            {
                this.stars[i].gameObject.SetActive(i < totalStars);
            }
            StartCoroutine(Animate(stars));
        }

        /// <summary>
        /// After initDelay the earned stars light one every starDelay, each with its own clip.
        /// </summary>
        private IEnumerator Animate(int stars)
        {
            yield return new WaitForSeconds(initDelay);
            for (var i = 0; i < stars; i++)
            {
                this.stars[i].SetActive(true);
                var clip = audioClipsConfig.GetResultStarClip(i);
                if (clip != null)
                {
                    audioPlayerModel.PlaySfx(clip);
                }
                yield return new WaitForSeconds(starDelay);
            }
        }
    }
}
