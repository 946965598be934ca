/*
 * Popup for leaving a club. Start limits the keypad to exactly six digits and registers
 * Keypad_OnComplete. ShowPopup resets the offsets and stores the club number read from _vParam.
 * The completed keypad entry is sent, together with that club number, as a leave request, and the
 * popup closes once a club-leave response packet arrives.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubLeavePopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private UISimpleKeyPad_Number _keypad;

        private int _clubNo;

        protected override void Start()
        {
            base.Start();

            _keypad.max_digit = 6;
            _keypad.min_digit = 6;
            _keypad.onComplete.AddListener(Keypad_OnComplete);
            _keypad.Clear();
        }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
                UiTextHelpers.ResetOffsets(rectTransform);

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            return true;
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.LeaveClub;
            }
        }

        /// <summary>
        /// PIN 번호 입력 델리게이트 함수
        /// </summary>
        private void Keypad_OnComplete(StringLongPair p_resultKeyPad)
        {
            NetworkHub.Sender.LeaveClub(_clubNo, p_resultKeyPad.StringValue);
        }
        public override void ResDataInfo(tortenia.pk_encoder p_packet)
        {
            base.ResDataInfo(p_packet);
            // Any other packet gets only the base handling and leaves the popup open.
            if(p_packet is ClubPackets3.P_Club_Leave_Club_RES)
            {
                ClosePopup(false);
            }
        }

    }
}
