/*
 * Builds the level buttons for a pack, one per configured level, with zero-based level IDs. Each
 * button gets its star slot count before it is returned.
 */
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
    public class LevelButtonFactory : TapFactory<LevelButton>
    {
        [Inject] private LevelPacksConfig levelPacksConfig;

        public LevelButton[] GetButtons(int packID)
        {
            var numLevels = levelPacksConfig.GetPack(packID).NumLevels;
            var buttons = new LevelButton[numLevels];
            for (int i = 0; i < numLevels; i++)
                buttons[i] = GetInstance(packID, i);
            return buttons;
        }

        public LevelButton GetInstance(int packID, int levelID)
        {
            var button = GetInstance();

            // Star pack levels always show one slot. Other packs use the star count configured for
            // that level.
            var stars = packID == StarPack.ID ? 1 : levelPacksConfig.GetLevel(packID, levelID).stars;
            button.SetData(packID, levelID, stars);

            return button;
        }
    }
}
