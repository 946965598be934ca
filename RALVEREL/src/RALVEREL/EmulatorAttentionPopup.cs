/*
 * Popup that only reports its type as EmulatorAttention.
 */
using UnityEngine;

namespace RALVEREL
{
    public class EmulatorAttentionPopup : CenterPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.EmulatorAttention;
    }
}
