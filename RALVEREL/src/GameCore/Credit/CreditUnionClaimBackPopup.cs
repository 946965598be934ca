/*
 * Lets a user claim credit back from the clubs in a union. ShowPopup reads the club number list
 * from the popup parameters. Once the popup has finished showing, it sends a union credit check
 * for those clubs, and the reply fills the selectable panel and the union total text. Entering a
 * keypad amount sends a claim-back for the selected clubs and starts the close animation, and the
 * claim-back reply then closes the popup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Credit {
    public class CreditUnionClaimBackPopup : CreditClaimBackPopup {
        [SerializeField] private Text _unionTotalCreditText;
        
        private List<int> _clubNoList;
        public override PopupType2 PopupType => PopupType2.Union_Grant_ClaimBack;

        #region Packet CallBack

        public override void ResDataInfo(tortenia.pk_encoder response) {
            base.ResDataInfo(response);

            switch (response) {
                case ClubPackets3.P_Club_Union_Claim_Back_RES:
                    ClosePopup(false);
                    break;
                case ClubPackets3.P_Club_Union_Credit_Check_RES res:
                    RivalryCreditListCallback(res);
                    break;
            }
        }

        public override void OnEndShowPopup() {
            base.OnEndShowPopup();
            NetworkHub.Sender.CheckClubUnionCredit(_clubNo, _clubNoList);
        }

        public override bool ShowPopup() {
            // If the stored value is missing or is not a List<int>, the field becomes null and is
            // sent as is in the credit check.
            _clubNoList = _vParam.Get("clubNoList") as List<int>;
            return base.ShowPopup();
        }
        
        #endregion

        #region 성공 콜백
        protected override void OnKeypadComplete(StringLongPair chipValue) {
            // Selected item ids are cast to int club numbers, and the keypad amount is sent once
            // for the whole selection.
            NetworkHub.Sender.ClaimBackClubUnion(_clubNo,
                _holder._panel.GetSelectItemList().Select(clubId => (int)clubId).ToList(),
                chipValue.LongValue);
            StartCoroutine(CloseAnimation());
        }


        private void RivalryCreditListCallback(ClubPackets3.P_Club_Union_Credit_Check_RES res) {
            var tmpSource = new List<CreditItem.ItemData>();
            var iterRes = res.datas.GetEnumerator();
            while (iterRes.MoveNext()) {
                // Each entry is one member club, with _userNo set to that club's number and the
                // user fields taken from its master. _clubNo comes from the response for every
                // row.
                var data = new CreditItem.ItemData {
                    _clubNo = res.club_no,
                    _clubName = iterRes.Current.club_name,
                    _userChip = iterRes.Current.club_balance,
                    _userCountry = iterRes.Current.master_country_code,
                    _userId = iterRes.Current.master_user_id,
                    _avatar = iterRes.Current.master_avatar,
                    _userMembership = iterRes.Current.master_user_membership,
                    _userName = iterRes.Current.master_nickname,
                    _userNo = iterRes.Current.club_no,
                    _userRole = "M",
                };

                tmpSource.Add(data);
            }

            SetPanelData(tmpSource);

            // With union permission, the unlimited label replaces the formatted balance.
            _unionTotalCreditText.text = Singleton2<ClubLobbyManager>.Instance.HasUnionClubPermission(_clubNo) ? Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited") : NumberFormatting.FormatClubChip(res.club_no, res.club_balance, ScalingMode.Auto);

            // Runs after SetPanelData, so the limit and totals are computed against the new list.
            UpdateMaxChipLimit();

            RefreshTotals();
        }
        
        protected override void RefreshTotals() {
            _holder._selectCountText.text = $"{_holder._panel.GetSelectItemCount()}";
            // The total is the keypad amount times the selection count, so 3 selected at 100 shows
            // 300.
            _holder._totalChipText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_total_credit_amount"), NumberFormatting.FormatClubChip(_clubNo, _keypadChip * _holder._panel.GetSelectItemCount(), ScalingMode.Auto));
        }
        #endregion

    }
}
