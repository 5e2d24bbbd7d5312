/*
 * A clickable level pack entry that takes its pack ID from the LevelPackInfoView on the same
 * object.
 */
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.LevelPacks
{
    [RequireComponent(typeof(LevelPackInfoView))]
    public class LevelPackButton : TapButton
    {
        public int PackID
        {
            get { return GetComponent<LevelPackInfoView>().PackID; }
        }
    }
}
