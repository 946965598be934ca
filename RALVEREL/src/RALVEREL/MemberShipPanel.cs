/*
 * Club membership panel that fills its tier items from cached membership info, then asks the
 * server for current info. It reacts to the server's replies by refreshing the club header,
 * showing a purchase confirmation, or asking again after a purchase completes. Init must run first
 * because it sets the club number that every request and lookup uses. While the panel is enabled,
 * the jewel balance text also refreshes on each UpdateDai signal, and the shop button settles
 * pending diamonds before starting a purchase.
 */
using System;
using System.Collections.Generic;
using RALVEREL.Rum;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using tortenia;
namespace RALVEREL
{
    public class MemberShipPanel : BaseView
    {
        #region Property
        [SerializeField] protected MemberShipScroll _scroll = null;
        [SerializeField] private UIClub _clubImg;
        [SerializeField] private Text _clubNameText;
        [SerializeField] private Text _clubNoClubIDText;
        [SerializeField] private Text _diamondText;
        [SerializeField] private Text _membershipExpireDateText;
        [SerializeField] private Button _shopButton;
        [SerializeField] private MemberShipItem[] _items;
        #endregion

        private int _curMemberLimit;
        #region implements
        void Start()
        {
            _shopButton.onClick.AddListener(OnClickDiamondShopOpen);
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);
            this._clubNo = clubNo;
            // A null cache is treated as an empty list, so no items are filled and only the server
            // request below runs.
            var orderlist = ClubPermissions.LoadMembershipInfo() ?? new List<ApiClient.ClubMembershipInfo>();
            // The cached list is indexed straight into _items, so it must never hold more entries
            // than the serialized _items array. A missing preference fills no tier.
            for (int i = 0, imax = orderlist.Count; i < imax; i++)
            {
                var mem = orderlist[i];
                MemberShipScroll.MemberShipData orderInfo = new MemberShipScroll.MemberShipData()
                {
                    clubNo = _clubNo,
                    level = mem.lv,
                    price = mem.jewel,
                    memberLimit = mem.member,
                    day = mem.day
                };
                _items[i].SetDisp(orderInfo);
            }
            
            // Sent after the cached fill; its reply reaches ResDataInfo as
            // P_Club_Membership_Info_RES and updates the header.
            NetworkHub.Sender.GetClubMembershipInfo(_clubNo);
        }
        #endregion

        #region Protected

        #endregion

        #region Private
        
        async void OnClickDiamondShopOpen()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            try
            {
                // Pending diamonds are sent before PurchaseBefore; if this await throws,
                // PurchaseBefore is skipped and the exception is logged instead.
                await Singleton2<PurchaseManager>.Instance.SendPendingDiamondsAsync();
                NetworkHub.Sender.PurchaseBefore();
            }
            catch (Exception e)
            {
                // Any failure of the two calls is handled here, since an async void method has no
                // caller to report it to.
                ProjectExtensions.SendRumLogNow(RumLogData
                    .CreateInAppLog(Packets.ProductType2.Subscription, Packets.PurchaseCommand.ProcessPurchase, StepStatus.Exception)
                    .AddText("Message", "OnClickDiamondShopOpen").AddExceptionDetail(e), false);
            }
        }

        #endregion

        #region callback
        public override void ResDataInfo(pk_encoder msg)
        {
            // Replies of any other packet type fall through the switch unhandled.
            switch (msg)
            {
                case PurchasePackets.P_Club_Membership_Info_RES info:
                    HandleClubInfoUpdate(info);
                    break;
                case PurchasePackets.P_Club_Membership_Purchase_Step1_RES membershipPurchaseStep1Res:
                    HandleStep1(membershipPurchaseStep1Res);
                    break;
                case PurchasePackets.P_Club_Membership_Purchase_RES _:
                    // 멤버쉽 구매 완료
                    NetworkHub.Sender.GetClubMembershipInfo(_clubNo);
                    break;
                
            }
        }
        
        void HandleStep1(PurchasePackets.P_Club_Membership_Purchase_Step1_RES value)
        {
            // Passes the step-one reply's current and new member limits, price, days, remaining
            // days and added days to the confirmation popup unchanged.
            Singleton2<PopupManager3>.Instance.ShowMembershipPurchaseConfirm(value.club_no, value.relay_cur_member_limit, value.membership_level, value.relay_new_member_limit, value.relay_new_price, value.relay_new_day, value.remain_days, value.add_days);
        }
        
        void HandleClubInfoUpdate(PurchasePackets.P_Club_Membership_Info_RES pkt)
        {
            ClubPackets._s_club_lobby_data club = Singleton2<ClubLobbyManager>.Instance.GetClubLobbyData(_clubNo);
            // With no lobby data for this club nothing is updated, including the diamond and
            // expiry texts.
            if (!(club is null))
            {
                if (UnityExtensions.IsValid(_clubImg))
                {
                    _clubImg.SetClubImg(club.club_no, club.club_img);
                    _clubImg.SetMembershipGrade(pkt.membership_level);
                }

                if (_clubNameText != null)
                {
                    _clubNameText.text = club.club_name;
                }

                if (_clubNoClubIDText != null)
                {
                    _clubNoClubIDText.text = NumberFormatting.FormatMemberId(club.club_id, null);
                }
                _diamondText.text = NumberFormatting.FormatGroupedLong(Singleton2<UserAccount>.Instance.GetJewelBalance());
                var expireDate = pkt.membership_expire_time;
                // An expiry of 0 shows the unlimited label; any other value is read as Unix time
                // and shown as a local date.
                if(expireDate == 0)
                    _membershipExpireDateText.text = Singleton2<LocalizationManager>.Instance.Translate("label_club_chip_unlimited");
                else
                    _membershipExpireDateText.text = TimeHelpers.ToDateTimeString(TimeHelpers.UnixToLocalDate(expireDate, false), false);
            }
        }
        private void OnEnable()
        {
            // Registered here and removed in OnDisable, so the balance refreshes only while the
            // panel is active and no handler stays registered after it is disabled.
            EventRouter.Register(true, SignalNames.UpdateDai, JewelChange);
        }
        #endregion
        private void OnDisable()
        {
            EventRouter.Register(false, SignalNames.UpdateDai, JewelChange);
        }

        void JewelChange(HSVariant2 param)
        {
            _diamondText.text = NumberFormatting.FormatGroupedLong(Singleton2<UserAccount>.Instance.GetJewelBalance());
        }
    }
}
