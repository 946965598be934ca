/*
 * Shows one blind level as a filter button pair in a club's all-games list and keeps it in step
 * with the selection list held by ClubLobbyManager. SetDisp stores the big blind and club number,
 * writes the "sb/bb" label on both buttons and shows the on or off button depending on whether
 * that pair is already selected. A click adds or removes the pair, swaps the visible button and
 * asks the scene's Club_All_Filter_Expand to resend the game list. SetDisp must run before any
 * click, since clicks rely on the stored values.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Club_All_Filter_Expand_Sub_Item : MonoBehaviour
    {
        [SerializeField] private GameObject _all_range_off_button;
        [SerializeField] private GameObject _all_range_on_button;
        private int _club_no;
        /// <summary>
        /// Only the big blind identifies the filter entry; the small blind is used just for the
        /// label.
        /// </summary>
        private int _filter_data_bb;

        public void UpdateFilterButtonViewer(bool tRangeOnOff)
        {
            _all_range_off_button.SetActive(!tRangeOnOff);
            _all_range_on_button.SetActive(tRangeOnOff);
        }

        public void GameListUpdate_All()
        {
            // The expand panel is looked up in the scene on every call rather than cached.
            FindObjectOfType<Club_All_Filter_Expand>().SendFilterGameListUpdate();
        }

        private void Start()
        {
        }

        public void OnClickRangeOffButtonClick()
        {
            Singleton2<ClubLobbyManager>.Instance.AllFilterSelectListAdd(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(tRangeOnOff: true);
            GameListUpdate_All();
        }

        public void OnClickRangeOnButtonClick()
        {
            Singleton2<ClubLobbyManager>.Instance.AllFilterSelectListRemove(_filter_data_bb, _club_no);
            UpdateFilterButtonViewer(tRangeOnOff: false);
            GameListUpdate_All();
        }

        public void SetDisp(ClubPackets.P_Ring_Blind blind, int clubNo)
        {
            _filter_data_bb = blind.bb;
            _club_no = clubNo;
            _all_range_off_button.transform.Find("Text").GetComponent<Text>().text =
                string.Format("{0}/{1}", NumberFormatting.FormatChipsForMode(false, clubNo, blind.sb),
                    NumberFormatting.FormatChipsForMode(false, clubNo, blind.bb)); //Blind을 표시해 주는 부분
            _all_range_on_button.transform.Find("Text").GetComponent<Text>().text =
                string.Format("{0}/{1}", NumberFormatting.FormatChipsForMode(false, clubNo, blind.sb),
                    NumberFormatting.FormatChipsForMode(false, clubNo, blind.bb));
            // A result of -1 means the pair is not in the selection list, so the row starts in its
            // off state.
            if (Singleton2<ClubLobbyManager>.Instance.AllFilterSelectListHistory(_filter_data_bb, _club_no) == -1)
            {
                UpdateFilterButtonViewer(tRangeOnOff: false);
            }
            else
            {
                UpdateFilterButtonViewer(tRangeOnOff: true);
            }
        }
    }
}
