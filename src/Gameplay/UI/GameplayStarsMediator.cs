/*
 * Keeps the stars row in step with gameplay. Each loaded level resets the row to zero earned stars
 * out of the level's configured count. Each StarsChangedSignal passes the earned and maximum
 * counts straight to the view.
 */
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay.UI
{
    public class GameplayStarsMediator : TapMediator<GameplayStarsView>
    {
        [Inject] private StarsChangedSignal starsChanged;
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        [Inject] private LevelPacksConfig levelPacksConfig;

        public override void OnRegister()
        {
            starsChanged.AddListener(OnStarsChanged);
            gameplayLoaded.AddListener(OnGameplayLoaded);
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            // The maximum comes from LevelPacksConfig for the loaded pair; a level configured with
            // 3 stars shows three unlit stars.
            view.SetStars(0, levelPacksConfig.GetLevel(level).stars);
        }

        public override void OnRemove()
        {
            starsChanged.RemoveListener(OnStarsChanged);
            gameplayLoaded.RemoveListener(OnGameplayLoaded);
        }

        private void OnStarsChanged(int stars, int maxStars)
        {
            view.SetStars(stars, maxStars);
        }
    }
}
