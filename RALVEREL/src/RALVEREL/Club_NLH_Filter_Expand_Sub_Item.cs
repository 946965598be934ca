/*
 * Shows one NLH filter toggle for a single blind level. `SetDisp` stores the big blind and club
 * number, writes the "sb/bb" label to both buttons, and shows the on button only if
 * `ClubLobbyManager` already lists that pair. Clicking a button adds or removes the pair, swaps
 * which button is visible, and asks the scene's `Club_NLH_Filter_Expand` to refresh the game list.
 * Call `SetDisp` before any click, because the click handlers use the stored fields.
 */
namespace RALVEREL {
    public class Club_NLH_Filter_Expand_Sub_Item : UnityEngine.MonoBehaviour {
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _nlh_range_off_button;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _nlh_range_on_button;
        /// <summary>
        /// Club number and big blind together identify the filter entry in ClubLobbyManager.
        /// </summary>
        private int _club_no;
        private int _filter_data_bb;
        public Club_NLH_Filter_Expand_Sub_Item() {
        }
        public void GameListUpdate_NLH() {
            // `FindObjectOfType` searches the scene on every call. It returns null if no
            // `Club_NLH_Filter_Expand` exists, so this line would then throw
            // `NullReferenceException`.
            UnityEngine.Object.FindObjectOfType<Club_NLH_Filter_Expand>().SendFilterGameListUpdate();
        }
        public void SetDisp(ClubPackets.P_Ring_Blind blind, int clubNo) {
            _filter_data_bb = blind.bb;
            _club_no = clubNo;
            // Both buttons get the same label, so either state shows the same blinds. For example,
            // sb 50 and bb 100 yield "50/100" after chip formatting.
            _nlh_range_off_button.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = string.Format("{0}/{1}", NumberFormatting.FormatChipsForMode(false, clubNo, blind.sb), NumberFormatting.FormatChipsForMode(false, clubNo, blind.bb));
            _nlh_range_on_button.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = string.Format("{0}/{1}", NumberFormatting.FormatChipsForMode(false, clubNo, blind.sb), NumberFormatting.FormatChipsForMode(false, clubNo, blind.bb));
            // A history result of -1 means the pair is not selected, so the off button is shown.
            if (Singleton2<ClubLobbyManager>.Instance.NLHFilterSelectListHistory(_filter_data_bb, _club_no) == -1) {
                UpdateFilterButtonViewer(false);
                return;
            }
            UpdateFilterButtonViewer(true);
        }
        public void OnClickRangeOnButtonClick() {
            // Clicking the visible "on" button deselects the filter, so the pair is removed from
            // the selection list.
            Singleton2<ClubLobbyManager>.Instance.NLHFilterSelectListRemove(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(false);
            GameListUpdate_NLH();
        }
        public void UpdateFilterButtonViewer(bool isOn) {
            // Exactly one of the two buttons is active at a time.
            _nlh_range_off_button.SetActive(!isOn);
            _nlh_range_on_button.SetActive(isOn);
        }
        public void OnClickRangeOffButtonClick() {
            // Clicking the visible "off" button selects the filter by adding the pair, which is
            // the reverse of the on-button handler.
            Singleton2<ClubLobbyManager>.Instance.NLHFilterSelectListAdd(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(true);
            GameListUpdate_NLH();
        }
    }
}
