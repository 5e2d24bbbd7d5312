/*
 * Shared mediator for cross-promo placements. On register it decides whether the placement may
 * show, picks a game to fill it, and logs a show event. On click it logs, opens the game's URL,
 * and marks that game clicked so it is no longer offered. Subclasses choose when to log
 * "CrossPromoTryShow" and when to refresh again.
 */
using JetBrains.Annotations;
using PrineRex.Analytics;
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.CrossPromo
{
    public abstract class AbstractCrossPromoPlacementMediator<T> : TapButtonMediator<T> where T : CrossPromoPlacementView
    {
        [Inject] protected CrossPromoModel crossPromoModel { get; [UsedImplicitly] set; }
        [Inject] protected IAnalyticsService analyticsService { get; [UsedImplicitly] set; }
        
        public override void OnRegister()
        {
            base.OnRegister();
            RefreshCrossPromo();
        }

        protected void RefreshCrossPromo()
        {
            // The view is enabled before data is picked, so it becomes active and is then turned
            // off again if no game is available.
            bool enabled = crossPromoModel.CanShow(view.placement);
            view.SetEnabled(enabled);
            
            if (enabled)
            {
                // GetData returns null when no game can be picked; then the placement is hidden
                // instead.
                CrossPromoData data = crossPromoModel.GetData();
                view.Data = data;
                if (data == null)
                {
                    view.SetEnabled(false);
                    return;
                }
            
                analyticsService.LogEvent(AnalyticsEvent.Create("CrossPromoShow")
                    .Parameter("placement", view.placement.ToString())
                    .Parameter("gameName", data.gameName)
                    .Parameter("imageUrl", data.GetImageUrl(view.placement)));
            }
        }
        
        /// <summary>
        /// Click handling reads view.Data without a null check. It relies on RefreshCrossPromo
        /// having set non-null data whenever the placement stays active, because SetEnabled(false)
        /// deactivates the GameObject.
        /// </summary>
        protected override void OnClick()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("CrossPromoClick")
                .Parameter("placement", view.placement.ToString())
                .Parameter("gameName", view.Data.gameName)
                .Parameter("imageUrl", view.Data.GetImageUrl(view.placement)));
            
            Application.OpenURL(view.Data.url);
            // SetClicked also saves, so the game stays excluded in later sessions.
            crossPromoModel.SetClicked(view.Data);
        }
    }
}
