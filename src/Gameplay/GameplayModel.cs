/*
 * Drives level loading. LoadLevel checks and records the requested pair, then a coroutine
 * announces the start and shows the async loader. It then reloads the Gameplay scene and announces
 * the loaded level after a frame-end, hiding the loader. Restart and next-level requests go
 * through LoadLevel. Win and star updates are forwarded as signals, and the last win is kept in
 * winData.
 */
using PrineRex.AsyncLoader;
using PrineRex.LevelPacks;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Structures;
using UnityEngine.SceneManagement;
using JetBrains.Annotations;

namespace PrineRex.Gameplay
{
    [UsedImplicitly]
    public class GameplayModel
    {
        /// <summary>
        /// Stored on Api.TApi rather than in this model. The private setter means only LoadLevel
        /// changes it from here.
        /// </summary>
        public Tuple<int, int> currentLevel
        {
            get { return Api.TApi.currentLevel; }
            private set { Api.TApi.currentLevel = value; }
        }

        [Inject] private LoadingGameplaySignal loadingGameplay;
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        [Inject] private StarsChangedSignal starsChangedSignal;
        [Inject] private GameplayWonSignal gameplayWon;

        [Inject] private LevelPacksModel levelPacksModel;

        [Inject] private ShowAsyncLoaderSignal showAsyncLoader;
        [Inject] private HideAsyncLoaderSignal hideAsyncLoader;

        public GameplayWinData winData { get; private set; }

        /// <summary>
        /// Returns false and loads nothing when either index is negative, or when the pair equals
        /// the current one and force is false. For example, a request for (0,3) while (0,3) is
        /// loaded is refused unless forced. The comparison uses the values of first and second, not
        /// the references.
        /// </summary>
        public bool LoadLevel(Tuple<int, int> level, bool force = false)
        {
            if (!ValidateLevel(level))
            {
                return false;
            }

            if (!force)
            {
                if (level.first == currentLevel.first && level.second == currentLevel.second)
                {
                    return false;
                }
            }

            // Set before the coroutine starts, so every signal it dispatches carries the new pair.
            currentLevel = level;
            CoroutineManager.StartCoroutine(LoadGameplayCor());
            return true;
        }

        public void RestartLevel()
        {
            // Forcing skips the same-level check, so the current scene is loaded again.
            LoadLevel(currentLevel, true);
        }

        public bool LoadNextLevel()
        {
            // A null result means there is no following level. LoadLevel's own result is not
            // passed on, so true only says that a next level was found.
            Tuple<int, int> next = levelPacksModel.NextLevel(currentLevel);
            if (next != null)
            {
                LoadLevel(next);
                return true;
            }
            else
            {
                return false;
            }
        }

        public void GameplayWon(int stars, int totalStars)
        {
            winData = new GameplayWinData(currentLevel.first, currentLevel.second, stars, totalStars);
            gameplayWon.Dispatch(winData);
        }

        public void StarsChanged(int stars, int totalStars)
        {
            starsChangedSignal.Dispatch(stars, totalStars);
        }

        private System.Collections.IEnumerator LoadGameplayCor()
        {
            loadingGameplay.Dispatch(currentLevel);
            showAsyncLoader.Dispatch();

            yield return new UnityEngine.WaitForSeconds(0.3f);
            // LoadSceneAsync with only a name loads in single mode, replacing the open scene and
            // with it the previous GameplayCamera.
            yield return SceneManager.LoadSceneAsync("Gameplay");

            // Listeners such as GameplayView.Refresh search the new scene for its camera, so the
            // loaded signal waits until the load is done and a frame-end has passed.
            yield return new UnityEngine.WaitForEndOfFrame();

            gameplayLoaded.Dispatch(currentLevel);
            hideAsyncLoader.Dispatch();
        }

        /// <summary>
        /// Rejects only negative indices; no upper bound is checked here.
        /// </summary>
        private static bool ValidateLevel(Tuple<int, int> level)
        {
            if (level.first < 0 || level.second < 0)
            {
                return false;
            }

            return true;
        }
    }
}
