/*
 * Button for a single level in a pack, holding its pack and level IDs. It shows the one-based
 * level number, an unlocked or locked look, a current-level highlight and a star badge. SetData is
 * filled in by LevelButtonFactory. It then raises OnRefresh so the button's mediator reads the
 * model again for the new IDs.
 */
using DG.Tweening;
using PrineRex.Strange;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    public class LevelButton : TapButton
    {
        [SerializeField] private Text number;
        [SerializeField] private GameObject normalGO;
        [SerializeField] private GameObject lockGO;
        [SerializeField] private GameObject activeGO;
        [SerializeField] private LevelButtonStars stars;
        private float startNumberPosition;
        private int packID;
        private int levelID;

        public UnityEngine.Events.UnityAction OnRefresh;

        public int PackID { get { return packID; } }
        public int LevelID { get { return levelID; } }

        protected override void Awake()
        {
            // The number's starting Y is stored before base.Awake so SetData can move the number
            // back there later.
            startNumberPosition = number.transform.localPosition.y;

            base.Awake();
        }

        public void SetData(int packID, int levelID, int totalStars)
        {
            this.packID = packID;
            this.levelID = levelID;
            this.stars.SetTotalStars(totalStars);

            number.text = (levelID + 1).ToString();
            // With stars, the number sits at its layout Y, leaving room for the badge; with none
            // it moves to 0. A zero duration makes the move immediate.
            number.transform.DOLocalMoveY(totalStars > 0 ? startNumberPosition : 0f, 0f, false);

            // Signals the mediator, through Refresh, to redraw unlocked, active and star state for
            // the new IDs.
            OnRefresh.Dispatch();
        }

        public void SetUnlocked(bool unlocked)
        {
            normalGO.SetActive(unlocked);
            lockGO.SetActive(!unlocked);
        }

        public void SetActive(bool active)
        {
            activeGO.SetActive(active);
        }

        public void SetStars(int stars)
        {
            this.stars.SetCollectedStars(stars);
        }
    }
}
