/*
 * Claim-back popup for a club counter. When keypad entry completes, it sends a claim-back request
 * for the selected members and closes. When the pretest response arrives, it converts each member
 * record to a CreditItem.ItemData, adds the page to the panel, then recomputes the chip limit and
 * totals. Every response goes to the base handler first.
 */
namespace RALVEREL.Credit
{
    using tortenia;
    using System.Collections.Generic;
    using UnityEngine;

    public class CreditCounterClaimBackPopup : CreditClaimBackPopup
    {

        protected override void OnKeypadComplete(StringLongPair selectItem)
        {
            NetworkHub.Sender.ClaimBackClub(new ClubPackets._s_club_sendout_claimback_data()
            {
                club_no = _clubNo,
                user_no_list = _holder._panel.GetSelectItemList(),
                chip = _holder._allToggle.IsSelected() ? 0 : selectItem.LongValue // ALL이면 0
            });
            // The close animation starts right after sending and does not wait for a reply.
            StartCoroutine(CloseAnimation());
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);

            // Base handling always runs first, and only the pretest response type adds items here.
            if (pk is ClubPackets3.P_Club_Claim_Back_Pretest_RES)
                ResItemList(pk as ClubPackets3.P_Club_Claim_Back_Pretest_RES);
        }

        public void ResItemList(ClubPackets3.P_Club_Claim_Back_Pretest_RES ret)
        {
            // CreditItem.ItemData 으로 변환해 넘겨준다
            List<CreditItem.ItemData> itemDatas = new List<CreditItem.ItemData>();
            foreach (ClubPackets._s_club_member_sel item in ret.split_datas)
            {
                CreditItem.ItemData itemData = new CreditItem.ItemData()
                {
                    _clubNo = ret.club_no,
                    _userChip = item.club_chip,
                    _userCountry = item.UserData.country_code,
                    _userId = item.UserData.user_id,
                    _avatar = new PokerPackets2.P_AVATAR()
                    {
                        url = item.UserData.avatar_url,
                        AvatarType = item.UserData.avatar_ty
                    },
                    _userMembership = item.UserData.user_membership,
                    _userName = item.UserData.user_name,
                    _userNo = item.UserData.user_no,
                    _userRole = item.UserData.role
                };

                itemDatas.Add(itemData);
            }

            // The total count and start index from split_info are passed to AddPanelData along
            // with the converted items.
            AddPanelData(ret.split_info.total_cnt, ret.split_info.start_idx, itemDatas);

            // The limit and totals are recomputed only after the new rows are added, so they
            // include this page.
            UpdateMaxChipLimit();
            RefreshTotals();
        }

        public override PopupType2 PopupType => PopupType2.ClubCounterClaimBack;
    }
}
