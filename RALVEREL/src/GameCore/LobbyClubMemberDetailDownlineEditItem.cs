/*
 * Makes a downline player row selectable. SetDisp fills the row through the base class, hides the
 * chip icon and copies the item's isSelect onto the toggle. Toggle changes report the member's
 * user_no and new state through the item's onChangeSelect callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
    public class LobbyClubMemberDetailDownlineEditItem : LobbyClubMemberDetailDownlinePlayerItem {
        [SerializeField]
        private Toggle _selectToggle;

        private LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo _data;

        private void Start() {
            _selectToggle.onValueChanged.AddListener(OnChangeToggle);
        }

        private void OnChangeToggle(bool openToggle) {
            if (_data != null) {
                _data.onChangeSelect?.Invoke(_data.member.user_no, openToggle);
            }
        }

        public override void SetDisp(LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo data) {
            base.SetDisp(data);

            _clubMemberBasic.ChipIconObj.SetActive(false);

            if (data == null) {
                return;
            }

            _data = data;
            // Setting isOn from code fires onValueChanged when the value changes, so a reused row
            // reports its restored state back through onChangeSelect.
            _selectToggle.isOn = _data.isSelect;
        }
    }
}
