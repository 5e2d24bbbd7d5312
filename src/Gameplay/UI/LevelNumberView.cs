/*
 * Writes the given level name into the Text component that RequireComponent keeps on the same
 * object.
 */
using PrineRex.LevelPacks;
using PrineRex.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Gameplay.UI
{
    [RequireComponent(typeof(Text))]
    public class LevelNumberView : TapView
    {
        public void SetLevelName(string levelName)
        {
            GetComponent<Text>().text = levelName;
        }
    }
}
