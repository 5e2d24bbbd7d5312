/*
 * Opens and closes the level pack panel in response to signals. On show it fills the panel's info
 * card from config, sets star pack styling, starts the open animation and adds the pack's level
 * buttons from the factory. The panel closes on the hide signal, or without animation when any tab
 * other than gameplay is shown. The window sound plays only when a close actually happens. Level
 * buttons are given back to the factory when this object is disabled.
 */
using PrineRex.Audio;
using PrineRex.LevelPacks.Controller;
using PrineRex.Strange;
using PrineRex.Tab;

namespace PrineRex.LevelPacks
{
    public class LevelPackMediator : TapMediator<LevelPackView>
    {
        [Inject] private ShowLevelPackSignal showLevelPack;
        [Inject] private HideLevelPackSignal hideLevelPack;
        [Inject] private LevelPacksConfig levelPacksConfig;

        [Inject] private LevelButtonFactory levelButtonFactory;

        [Inject] private TabShownSignal tabShown;

        [Inject] private AudioPlayerModel audioPlayerModel;
        [Inject] private AudioClipsConfig audioClipsConfig;

        public override void OnRegister()
        {
            showLevelPack.AddListener(OnShowLevelPack);
            hideLevelPack.AddListener(OnHideLevelPack);
            tabShown.AddListener(OnTabShown);

            // The view starts marked as shown, so this instant Hide does run and leaves the panel
            // closed.
            view.Hide(false);
        }

        public override void OnRemove()
        {
            showLevelPack.RemoveListener(OnShowLevelPack);
            hideLevelPack.RemoveListener(OnHideLevelPack);
            tabShown.RemoveListener(OnTabShown);
        }

        private void OnDisable()
        {
            if (view == null) return;

            // Each level button returns to the factory, and the list is emptied.
            foreach (var levelButton in view.LevelButtons)
                levelButtonFactory.ReleaseInstance(levelButton);

            view.LevelButtons.Clear();
        }

        private void OnShowLevelPack(int packID, float posY)
        {
            LevelPackButtonFactory.SetData(view.LevelPackInfo, levelPacksConfig.GetPack(packID), packID);
            view.SetStarPackMode(packID == StarPack.ID);

            view.Show(posY);

            // Buttons are added after Show has started the panel's open animation.
            view.SetLevelButtons(levelButtonFactory.GetButtons(packID));

            audioPlayerModel.PlaySfx(audioClipsConfig.window);
        }

        private void OnHideLevelPack()
        {
            if (view.Hide()) audioPlayerModel.PlaySfx(audioClipsConfig.window);
        }

        private void OnTabShown(TabType tabType)
        {
            if (tabType != TabType.Gameplay)
            {
                 // Hide returns false when the panel is already closed, so no sound plays then.
                 if (view.Hide(false)) audioPlayerModel.PlaySfx(audioClipsConfig.window);
            }
        }
    }
}
