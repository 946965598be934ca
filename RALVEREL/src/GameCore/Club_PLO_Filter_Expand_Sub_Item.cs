/*
 * Shows one blind level as an on/off toggle kept in step with ClubLobbyManager's pot-limit filter
 * list. SetDisp records the big blind and club number, labels both buttons and picks the visible
 * one by list lookup; a click adds or removes that pair, flips the buttons, then has the scene's
 * Club_PLO_Filter_Expand resend the game list.
 */
namespace RALVEREL
{
    /// <summary>
    /// One blind-level toggle in the pot-limit filter list; the on and off buttons are mutually
    /// exclusive views of one filter entry (club number and big blind).
    /// </summary>
    public class Club_PLO_Filter_Expand_Sub_Item : UnityEngine.MonoBehaviour
    {
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _plo_range_off_button;
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject _plo_range_on_button;
        private int _club_no;
        private int _filter_data_bb;

        public void SetDisp(ClubPackets.P_Ring_Blind blind, int clubNo)
        {
            // The big blind and club number together are the key for every lookup, add and remove
            // in the manager's list.
            _filter_data_bb = blind.bb;
            _club_no = clubNo;
            // Both buttons get the same sb/bb text, so toggling never changes the label.
            string label = string.Format("{0}/{1}", NumberFormatting.FormatChipsForMode(false, clubNo, blind.sb), NumberFormatting.FormatChipsForMode(false, clubNo, blind.bb));
            _plo_range_off_button.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = label;
            _plo_range_on_button.transform.Find("Text").GetComponent<UnityEngine.UI.Text>().text = label;
            // -1: this big blind is not in the club's filter list.
            UpdateFilterButtonViewer(Singleton2<ClubLobbyManager>.Instance.PLOFilterSelectListHistory(_filter_data_bb, _club_no) != -1);
        }

        public void UpdateFilterButtonViewer(bool isOn)
        {
            _plo_range_off_button.SetActive(!isOn);
            _plo_range_on_button.SetActive(isOn);
        }

        public void OnClickRangeOnButtonClick()
        {
            // The list changes before the refresh, so the resent game list already reflects this
            // toggle.
            Singleton2<ClubLobbyManager>.Instance.PLOFilterSelectListRemove(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(false);
            GameListUpdate_PLO();
        }

        public void OnClickRangeOffButtonClick()
        {
            Singleton2<ClubLobbyManager>.Instance.PLOFilterSelectListAdd(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(true);
            GameListUpdate_PLO();
        }

        public void GameListUpdate_PLO()
        {
            UnityEngine.Object.FindObjectOfType<Club_PLO_Filter_Expand>().SendFilterGameListUpdate();
        }
    }
}
