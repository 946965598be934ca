/*
 * Shows the rewards granted by a redeemed coupon. ShowPopup reads the reward list from the popup
 * parameters under "info" and calls RefreshRewards. RefreshRewards scans the list for membership
 * and ticket rewards, builds the description through GetDesc and picks one RewardPanel value. Only
 * the panel at that enum's ordinal is activated and given the text and a localized title.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
    public class CouponRewardPopup : BottomPopupMonoBehaviour
    {
        /// <summary>
        /// Must follow RewardPanel's order, because RefreshRewards activates and updates the entry
        /// at index (int)_type.
        /// </summary>
        [SerializeField]
        private CouponRewardPanel[] _panels;

        private enum RewardPanel
        {
            standard_membership,
            standard_membership_ticket,
            platinum_membership,
            platinum_membership_ticket,

            ticket,
            ticket_ticket,
            max
        }

        /// <summary>
        /// No branch assigns this when the list holds neither a membership nor a ticket reward, so
        /// the previous value stays (standard_membership on a new instance).
        /// </summary>
        private RewardPanel _type;
        private List<ClubPackets.P_Coupon_Reward> _rewards;
        public override void OnClickClose()
        {
            base.OnClickClose();
            // Runs after the base close; the casino offer completed popup follows only when the
            // is_reward_casino_chip parameter is true.
            if (_vParam.IsTrue("is_reward_casino_chip") && _vParam.IsTrue("is_reward_casino_chip"))
            {
                Singleton2<PopupManager3>.Instance.ShowSlotCasinoOfferCompleted();
            }
        }
        public override bool ShowPopup()
        {
            base.ShowPopup();
            var rect = this.transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }
            
            // Comes after base.ShowPopup and the offset reset, so those still run when this
            // returns false.
            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            // The cast throws if "info" holds another type; a null value passes through, and
            // RefreshRewards then shows an empty description.
            _rewards = (List<ClubPackets.P_Coupon_Reward>)_vParam.Get("info");
            RefreshRewards();

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            return true;
        }

        public override PopupType2 PopupType { get { return PopupType2.CouponRewardPopup; } }

        private void RefreshRewards()
        {
            string desc = "";
            bool membership = false;
            bool ticket = false;
            TicketTier memberType = TicketTier.none;

            if (_rewards != null)
            {
                // The last membership reward seen sets memberType, and every reward goes to
                // GetDesc, which adds text only for membership and ticket kinds.
                for (int i = 0; i < _rewards.Count; i++)
                {
                    if (ItemKind.membership == _rewards[i].reward_ty)
                    {
                        membership = true;
                        memberType = _rewards[i].reward_grade;
                    }

                    if (ItemKind.generic_ticket == _rewards[i].reward_ty)
                    {
                        ticket = true;
                    }

                    GetDesc(_rewards[i], ref desc);
                }
            }

            if (membership && ticket)
            {
                // Any grade other than standard, including none, selects the platinum layout.
                _type = memberType == TicketTier.standard ? RewardPanel.standard_membership_ticket : RewardPanel.platinum_membership_ticket;
            }
            else if (ticket)
            {
                // Counts every reward, not only tickets: two rewards without a membership give
                // ticket_ticket, while one or three tickets give ticket.
                if (_rewards.Count == 2)
                {
                    _type = RewardPanel.ticket_ticket;
                }
                else
                {
                    _type = RewardPanel.ticket;
                }
            }
            else if (membership)
            {
                _type = memberType == TicketTier.standard ? RewardPanel.standard_membership : RewardPanel.platinum_membership;
            }

            for (int i = 0; i < _panels.Length; ++i)
            {
                _panels[i].SetActive(i == (int)_type);
            }

            string titleStr = "";
            // Mixed rewards stack both messages with a blank line between them; ticket and
            // ticket_ticket share one title.
            switch (_type)
            {
                case RewardPanel.standard_membership_ticket:
                case RewardPanel.platinum_membership_ticket:
                    titleStr = $"{Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_reward_membership")}\n\n{Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_reward_auto_ticket")}";
                    break;
                case RewardPanel.standard_membership:
                case RewardPanel.platinum_membership:
                    titleStr = Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_reward_membership");
                    break;
                case RewardPanel.ticket:
                    titleStr = Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_reward_auto_ticket");
                    break;
                case RewardPanel.ticket_ticket:
                    titleStr = Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_reward_auto_ticket");
                    break;
            }

            _panels[(int)_type].UpdateUI(desc, titleStr);
        }

        /// <summary>
        /// Appends one line per reward, adding a newline only when desc already has text, so the
        /// first line has no leading break.
        /// </summary>
        private void GetDesc(ClubPackets.P_Coupon_Reward reward, ref string desc)
        {
            if (ItemKind.membership == reward.reward_ty)
            {
                string subStr = "";
                // Other grades leave subStr empty, though a newline may still be added.
                // label_membership_days is itself a format string that receives reward_amount.
                switch (reward.reward_grade)
                {
                    case TicketTier.standard:
                        subStr = string.Format("{0} ({1})", Singleton2<LocalizationManager>.Instance.Translate("label_standard_membership"), string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_days"), reward.reward_amount));
                        break;

                    case TicketTier.platinum:
                        subStr = string.Format("{0} ({1})", Singleton2<LocalizationManager>.Instance.Translate("msg_membership_platinum"), string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_days"), reward.reward_amount));
                        break;
                }

                if (!string.IsNullOrEmpty(desc))
                {
                    desc += "\n";
                }
                desc += subStr;
            }
            else if (ItemKind.generic_ticket == reward.reward_ty)
            {
                // An amount of 1 shows just reward_txt; an amount of 3 gives "3x " followed by the
                // text.
                string subStr = 1 == reward.reward_amount ? "" : string.Format("{0}x ", reward.reward_amount);
                if (!string.IsNullOrEmpty(desc))
                {
                    desc += "\n";
                }
                desc += string.Format("{0}{1}", subStr, reward.reward_txt);
            }
        }
    }
}
