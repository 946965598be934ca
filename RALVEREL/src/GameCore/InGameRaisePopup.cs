/*
 * Shows a confirmation popup for a raise or all-in bet at a poker table and, on confirm, sends the
 * chosen action to the server. ShowPopup reads the title, message, button text, select flag and
 * bet amount from _vParam, and restores the checkbox from PrefsStore. HandleConfirm later uses the
 * stored flag and amount, so ShowPopup has to run first. On confirm, the checkbox state is written
 * back under the same PrefsStore key.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameRaisePopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField] private Text _title_text;
        [SerializeField] private Text _msg_text;
        [SerializeField] private Text _btn_msg_text;
        [SerializeField] private Toggle _check_box;

        private CoButtonFlags _selectFlag;
        private long _betChip;

        protected override void HandleConfirm()
        {
            base.HandleConfirm();

            // The table is looked up by _gcKey. The send happens only when the table exists and
            // still has a pending SelectCmd; otherwise the popup just closes.
            HoldemTableViewModel room = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (room?.SelectCmd != null)
            {
                if (room.SelectCmd != null)
                {
                    // Send RAISE or ALL-IN
                    NetworkHub.Sender.SendSelect(_gcKey, (uint)room.CmdState, ActionButtonMode.Normal, (uint)_selectFlag, _betChip, room.GetUsedTimebankSecs());

                    // Reset Command
                    room.SelectCmd = null;
                    
                    PrefsStore.SetInt("Inagme_Raise_PC", _check_box.isOn ? 1 : 0); // Check Box로 설정한 팝업 출력 여부 로컬에 저장
                }
            }

            OnClickClose();
        }

        public override PopupType2 PopupType => PopupType2.InGameRaise;

        #region Life Cycle
        public override bool ShowPopup()
        {
            base.ShowPopup();

            ITextFormatter disp_data = _vParam.Get<ITextFormatter>("disp_data");

            _title_text.text = _vParam.GetText("title");
            _msg_text.text = _vParam.GetText("msg");
            _btn_msg_text.text = _vParam.GetText("btn_title") + " " + disp_data.FormatText(_btn_msg_text, true, false);

            // raise / all-in , betchip
            _selectFlag = (CoButtonFlags)(uint)_vParam.GetLong("select_flag");
            _betChip = _vParam.GetLong("bet_chip");

            // check box
            _check_box.SetIsOnWithoutNotify(PrefsStore.GetInt("Inagme_Raise_PC", 0) == 0 ? false : true);

            return true;
        }
        #endregion
    }
}
