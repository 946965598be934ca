/*
 * Fills one row of the user's tournament history from a P_Pub_Hnd_Hst_Game record and opens its
 * hand history when the button is pressed. SetDisp stores the record in _pk and writes the title,
 * end time, status, hand count and prize text, choosing labels and colours from rank and my_prize.
 * Start wires the button to ShowTocsHandHistory, which reads the same _pk, so SetDisp has to run
 * before the button is pressed.
 */
using static ClubPackets;
using Loxodon.Log;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 「自分のトーナメント戦績」アイテム
    /// </summary>
    public class MePanelMyTournamentItem : MonoBehaviour
    {
        /// <summary>戦績ボタン</summary>
        [SerializeField] Button _showHandHistoryButton;
        /// <summary>タイトル</summary>
        [SerializeField] Text _titleText;
        /// <summary>終了日時</summary>
        [SerializeField] Text _endDateText;
        /// <summary>ステータス</summary>
        [SerializeField] Text _statusText;
        /// <summary>自分のハンド数</summary>
        [SerializeField] Text _myHandText;
        /// <summary>自分の賞金</summary>
        [SerializeField] Text _myPrizeText;
        /// <summary>戦績データ</summary>
        private P_Pub_Hnd_Hst_Game _pk;

        #region MonoBehaviour

        /// <summary>
        /// Start.
        /// </summary>
        private void Start()
        {
            _showHandHistoryButton.onClick.AddListener(() => ShowTocsHandHistory(LobbyTab2.my_tournament));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// ハンド履歴を表示する（tocsから呼ぶ）
        /// </summary>
        void ShowTocsHandHistory(LobbyTab2 dataType)
        {
            // A record with no hands opens nothing.
            if (_pk.hand_cnt == 0)
            {
                return;
            }
            // Passes hand_cnt, si_no, max_seat, tour_no, name, is_final_satellite_stage, brand and
            // bounty_ty from the record, with fixed values in the other positions.
            Singleton2<PopupManager3>.Instance.ShowHandHistoryPopup(-1, dataType, 0, _pk.hand_cnt, _pk.si_no, _pk.max_seat,
                _pk.tour_no, 0, 0, 0, _pk.name, false, _pk.is_final_satellite_stage, _pk.brand, _pk.bounty_ty, 0, 0, true, false, 0);
        }
        #endregion

        #region 外部使用メソッド

        /// <summary>
        /// データを登録する
        /// </summary>
        public void SetDisp(MePanelMyTournamentScroll.ScrollItemModel data)
        {
            // A null model leaves the row showing whatever it displayed before.
            if (data == null)
                return;

            _pk = data.data;

            UiTextHelpers.SetTextTruncated(_titleText, _pk.name);

            // 終了日時
            //y-m-d h:m ~ を表示
            var isFinishDateUnknown = _pk.rank == -1 || _pk.end_time == 0; // ランクが-1なら終了時間も不明とする
            // The date is replaced by the in-progress label when rank is -1 or end_time is 0. A
            // rank of -2 with a set end_time still shows a date, even though the status below
            // reads in progress.
            _endDateText.text = isFinishDateUnknown
                ? Singleton2<LocalizationManager>.Instance.Translate("label_game_history_inprogress")
                : TimeHelpers.FormatUnixFullDateTime(_pk.end_time);

            // ステータス
            if (_pk.rank == 0)
            {
                // Rank 0 marks a stopped tournament, shown in red.
                _statusText.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_stopped");
                _statusText.color = NumberFormatting.ParseHexColor("#DA3232", "#000000FF");
            }
            else
            {
                if (_pk.rank < 0)
                {
                    // 区間処理中なら進行中とする
                    _statusText.text = Singleton2<LocalizationManager>.Instance.Translate("label_game_history_inprogress");
                }
                else
                {
                    // A positive rank becomes the number followed by the ordinal suffix from
                    // NumberFormatting, so rank 3 gives "3" plus that suffix.
                    _statusText.text = string.Format("{0}{1}", _pk.rank, NumberFormatting.GetOrdinalSuffixForInt(_pk.rank));
                }
                // In-progress rows and ranked rows share the dark grey status colour.
                _statusText.color = NumberFormatting.ParseHexColor("#303030", "#000000FF");
            }

            // 自分のハンド数
            _myHandText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), _pk.hand_cnt);

            // 自分の賞金
            if (_pk.rank < 0)
            {
                // 区間処理中なら進行中とする
                UiTextHelpers.SetTextTruncated(_myPrizeText,
                    Singleton2<LocalizationManager>.Instance.Translate("label_game_history_inprogress"));
                _myPrizeText.color = NumberFormatting.ParseHexColor("#4D4F56", "#000000FF");
            }
            else if (string.IsNullOrEmpty(_pk.my_prize))
            {
                // A finished record with an empty prize string shows the no-prize label, in the
                // same grey as the in-progress case.
                UiTextHelpers.SetTextTruncated(_myPrizeText, Singleton2<LocalizationManager>.Instance.Translate("label_no_prize"));
                _myPrizeText.color = NumberFormatting.ParseHexColor("#4D4F56", "#000000FF");
            }
            else
            {
                // Otherwise the prize string is shown as given, in orange.
                UiTextHelpers.SetTextTruncated(_myPrizeText, _pk.my_prize);
                _myPrizeText.color = NumberFormatting.ParseHexColor("#E48A15", "#000000FF");
            }


        }


        #endregion
    }
}
