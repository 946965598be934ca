/*
 * Header part of the player history view. Setting Nickname fills a localized "with" label, and
 * setting Status shows or hides the whole view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDMyHistoryView : ViewBase<PlayerStatsViewModel>
    {
        [SerializeField] private Text _handsPlayed = null;
        [SerializeField] private Text _handsWon = null;
        [SerializeField] private Text _nickNameText = null;
        [SerializeField] private GameObjectWrapper _noDataBestHands = null;
        [SerializeField] private SmartHUDMyHistoryHandView[] _bestHands = null;
        [SerializeField] private GameObjectWrapper _noDataWorstHands = null;
        [SerializeField] private SmartHUDMyHistoryHandView[] _worstHands = null;

        public string Nickname
        {
            get
            {
                return _nickname;
            }
            set
            {
                _nickname = value;
                // The nickname is wrapped in a color tag and inserted into the translated format,
                // so "Player1" becomes "<color=#EAEDF1>Player1</color>" inside the label.
                _nickNameText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_history_with"), "<color=#EAEDF1>" + value + "</color>");
            }
        }

        private string _nickname = string.Empty;
        private TableTypeId _siNo;
        
        public TableTypeId Status
        {
            get => this._siNo;
            set
            {
                this._siNo = value;
                // The view is visible only when IsTournamentOrSng is false for the new table type.
                // The backing field is updated first.
                this.SetActive(!PokerGameExtensions.IsTournamentOrSng(this._siNo));
            }
        }
    }
}
