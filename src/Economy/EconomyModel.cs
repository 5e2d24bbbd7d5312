/*
 * Keeps the player's hints and skins in a JSON-saved EconomySave under "Economy.Save". Every
 * change saves at once and then raises OnHintsRefresh or OnSkinsRefresh. A change of active skin
 * also dispatches ActiveSkinChangedSignal, which the economy module maps to the skin-setting and
 * gameplay-restart commands.
 */
using JetBrains.Annotations;
using PrineRex.PlayerPrefs;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Structures;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Economy
{
    [UsedImplicitly]
    public class EconomyModel : JSONSave<EconomySave>
    {
        [Inject]
        private EconomyConfig economyConfig = null;

        [Inject]
        private ActiveSkinChangedSignal activeSkinChanged = null;
    
        /// <summary>
        /// Starts true, so the first launch grants one hint in the constructor.
        /// </summary>
        private readonly BoolPP isNew = new BoolPP("Economy.IsNew", true);

        public UnityAction OnHintsRefresh;

        public UnityAction OnSkinsRefresh;

        public EconomyModel() : base("Economy.Save")
        {
            if (isNew.Value)
            {
                AddHint();
            }
            // Cleared after the check, so later launches skip the grant.
            isNew.Value = false;
        }

        [PostConstruct]
        public void PostConstruct()
        {
            // Announces the saved active skin once injection completes, which runs the commands
            // mapped to this signal at startup.
            activeSkinChanged.Dispatch(save.activeSkin);
        }
        
        public bool TryConsumeHintShopItem(string itemID)
        {
            var item = economyConfig.GetHintItem(itemID);
            if (item == null)
            {
                return false;
            }
            // item.count is added as configured; an unknown id returns false and saves nothing.
            save.hints += item.count;
            Save();
            OnHintsRefresh.Dispatch();
            return true;
        }

        public void AddHint()
        {
            AddHints(1);
        }

        public void AddHints(int amount)
        {
            save.hints += amount;
            Save();
            OnHintsRefresh.Dispatch();
        }

        public bool TryUseHint()
        {
            // Hints never go below zero; with none left this returns false and saves nothing.
            if (save.hints > 0)
            {
                save.hints--;
                Save();
                OnHintsRefresh.Dispatch();
                return true;
            }
            return false;
        }

        public int NumHints => save.hints;
        
        public bool TryUnlockSkin(string itemID)
        {
            var item = economyConfig.GetSkinItem(itemID);
            if (item == null)
            {
                return false;
            }
            // UnlockSkin returns false for a skin already owned, so a repeat unlock neither saves
            // nor raises OnSkinsRefresh.
            if (save.UnlockSkin(itemID))
            {
                Save();
                OnSkinsRefresh.Dispatch();
                return true;
            }
            return false;
        }
    
        public void SetActiveSkin(string itemID)
        {
            // Setting the skin that is already active does nothing, so the signal and its commands
            // fire only on a real change.
            if (save.activeSkin != itemID)
            {
                save.activeSkin = itemID;
                Save();
                OnSkinsRefresh.Dispatch();
                activeSkinChanged.Dispatch(itemID);
            }
        }

        public string ActiveSkin => save.activeSkin;

        public bool IsSkinUnlocked(string itemID)
        {
            return save.IsSkinUnlocked(itemID);
        }
    }
}
