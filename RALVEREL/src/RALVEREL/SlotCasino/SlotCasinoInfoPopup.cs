/*
 * Bottom popup for slot casino info; showing it resets the offsets of its own RectTransform, and
 * it always reports success.
 */
using System;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using RALVEREL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace RALVEREL.SlotCasino
{
    public class SlotCasinoInfoPopup : BottomPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.SlotCasinoInfo;

        public override bool ShowPopup()
        {
            RectTransform rt = transform.GetComponent<RectTransform>();
            // Offsets are reset only when a RectTransform is found, and true is returned either
            // way.
            if (!(rt is null))
                UiTextHelpers.ResetOffsets(rt);
        
            return true;
        }
    }
}
