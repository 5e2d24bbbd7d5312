/*
 * Marker type for the continue button, with all behaviour inherited from TapButton. GameplayModule
 * pairs it with GameplayContinueButtonMediator, which handles its clicks.
 */
using PrineRex.Economy;
using PrineRex.Result;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Structures;
using PrineRex.Windows;
using DG.Tweening;
using PrineRex.Audio;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace PrineRex.Gameplay.UI
{
    public class GameplayContinueButton : TapButton
    {
    }
}
