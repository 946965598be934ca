/*
 * Runs a popup that sends the same keypad amount of union credit to each selected club. ShowPopup
 * reads the club list. Once the popup has finished showing, a credit check for those clubs is
 * sent, and its response fills the rows, the union total, the chip limit and the totals. Keypad
 * completion sends the transfer and starts the close animation. The transfer response closes the
 * popup.
 */
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
    public class CreditUnionSendOutPopup : CreditSendOutPopup
    {
        [SerializeField] private Text _unionTotalCreditText;
        List<int> _clubNoList;
        public override PopupType2 PopupType => PopupType2.Union_Grant_SendOut;

        protected override void OnKeypadComplete(StringLongPair value)
        {
            // Every selected club gets the full value.LongValue rather than a share of it.
            NetworkHub.Sender.SendOutClubUnion(_clubNo, _holder._panel.GetSelectItemList().Select(clubId => (int)clubId).ToList(), value.LongValue);
            StartCoroutine(CloseAnimation());
        }

        void SendMasterOldData(ClubPackets3.P_Club_Union_Credit_Check_RES res)
        {
            List<CreditItem.ItemData> items = new List<CreditItem.ItemData>();
            foreach (var data in res.datas)
            {
                // Each row is the club's master: the row's user number is the club number, the
                // role is fixed to "M", and the chip format uses the response's club number.
                CreditItem.ItemData item = new CreditItem.ItemData
                {
                    _clubNo = res.club_no,
                    _clubName = data.club_name,
                    _userChip = data.club_balance,
                    _userCountry = data.master_country_code,
                    _userId = data.master_user_id,
                    _avatar = data.master_avatar,
                    _userMembership = data.master_user_membership,
                    _userName = data.master_nickname,
                    _userNo = data.club_no,
                    _userRole = "M"
                };
                items.Add(item);
            }
            SetPanelData(items);

            // With union club permission the total shows the unlimited label instead of the
            // balance.
            _unionTotalCreditText.text =
                Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubNo)
                    ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited")
                    : NumberFormatting.FormatClubChip(res.club_no, res.club_balance, ScalingMode.Auto);

            // The limit and totals are recomputed after the rows are replaced, so they count the
            // new rows.
            UpdateMaxChipLimit();
            RefreshTotals();
        }

        protected override void RefreshTotals()
        {
            _holder._selectCountText.text = $"{_holder._panel.GetSelectItemCount()}";
            // The total is the amount per club times the selected count, so 1000 for each of 3
            // clubs shows 3000.
            _holder._totalChipText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_total_credit_amount"), NumberFormatting.FormatClubChip(_clubNo, _keypadChip * _holder._panel.GetSelectItemCount(), ScalingMode.Auto));
        }

        public override bool ShowPopup()
        {
            // The "as" cast gives null when the key is missing or holds another type, and that
            // null is what the credit check then sends.
            _clubNoList = _vParam.Get("clubNoList") as List<int>;
            return base.ShowPopup();
        }

        public override void ResDataInfo(tortenia.pk_encoder res)
        {
            base.ResDataInfo(res);
            if (res is ClubPackets3.P_Club_Union_Send_Out_RES)
            {
                ClosePopup();
                return;
            }
            
            // Responses of any other type stop after the base handling.
            if (!(res is ClubPackets3.P_Club_Union_Credit_Check_RES P_Res))
                return;
            
            
            SendMasterOldData(P_Res);
        }
        public override void OnEndShowPopup()
        {
            base.OnEndShowPopup();
            NetworkHub.Sender.CheckClubUnionCredit(_clubNo, _clubNoList);
        }
    }
}
