/*
 * Button view for one cross-promo slot. Its placement field picks which picture format the image
 * uses, the Data setter swaps the sprite to match, and SetEnabled shows or hides the whole
 * GameObject. The base pointer-down and pointer-up handling runs only when animateClick is set.
 */
using PrineRex.Strange;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PrineRex.CrossPromo
{
    public class CrossPromoPlacementView : TapButton
    {
        public CrossPromoPlacement placement;
        [SerializeField] private Image image;
        [SerializeField] private bool animateClick;

        private CrossPromoData data;
        
        public CrossPromoData Data
        {
            get { return data; }
            set
            {
                data = value;
                
                if (data != null)
                {
                    // GetSprite may return null while the sprite is still loading; it is assigned
                    // as is.
                    image.sprite = data.GetSprite(placement);
                }
                else
                {
                    // Clears the sprite so no earlier game's picture remains.
                    image.sprite = null;
                }
            }
        }

        public void SetEnabled(bool enabled)
        {
            gameObject.SetActive(enabled);
        }

        public override void OnPointerUp(PointerEventData eventData)
        {
            if (animateClick)
            {
                base.OnPointerUp(eventData);
            }
        }
        
        public override void OnPointerDown(PointerEventData eventData)
        {
            if (animateClick)
            {
                base.OnPointerDown(eventData);
            }
        }
    }
}
