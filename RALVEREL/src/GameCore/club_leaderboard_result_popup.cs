/*
 * Popup that shows a club leaderboard's final result from a notify packet passed in the popup
 * parameters: title, rank out of total players, points, and one reward panel chosen by reward
 * kind. ShowPopup reads the club number and packet from _vParam before filling the texts, so _data
 * must be set there before OnClickClose uses it. Closing sends a close notice with the club and
 * leaderboard numbers, plays a click sound and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_result_popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Values 0–4 index both _panel_objs and _prize_texts, so the serialized arrays must follow
        /// this order.
        /// </summary>
        private enum PrizePanelType
        {
            chips = 0,
            standard_membership,
            platinum_membership,
            gift,
            NoReward,
            max,
        }
        [SerializeField]
        GameObject[] _panel_objs;

        [SerializeField]
        Text _title_text;
        [SerializeField]
        Text _rank_text;
        [SerializeField]
        Text _point_text;

        [SerializeField]
        Text[] _prize_texts;

        /// <summary>
        /// Defaults to chips; a reward kind or membership tier not handled in ShowRewardPanel
        /// leaves the previous value in place.
        /// </summary>
        private PrizePanelType _panel_type;

        private ClubPackets.P_Club_TLB_End_Notify _data;

        private int _club_no = -1;

        public override void ClosePopup(bool force = false)
        {
            // A missing gameObject is logged and the base close is skipped.
            if (gameObject == null)
            {
                Logger.LogError("BuyInPopup", "ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(force);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            var rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                // Resets the root RectTransform's offsets before the popup is filled.
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _data = (ClubPackets.P_Club_TLB_End_Notify)_vParam.Get("info");

            _title_text.text = _data.title;
            // Rank 0 is shown as "-"; otherwise, e.g. rank 3 of 1200 shows a highlighted, enlarged
            // rank followed by " / " and the total, both passed through FormatGrouped.
            if (_data.rank == 0)
            {
                _rank_text.text = "-";
            }
            else
            {
                _rank_text.text = string.Format("<color=#FFD737><size=44>{0}</size></color> / {1}", NumberFormatting.FormatGrouped(_data.rank), NumberFormatting.FormatGrouped(_data.total_players));
            }
            // Points are shown through FormatHundredths.
            _point_text.text = NumberFormatting.FormatHundredths(_data.lb_point);

            ShowRewardPanel();

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            return true;
        }

        public override void OnClickClose()
        {
            // Sends the close notice before the popup closes, using the leaderboard number from
            // the packet read in ShowPopup.
            NetworkHub.Sender.EndClubTlbNotifyClose(_club_no, _data.lb_no);

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            ClosePopup(false);
        }

        public override PopupType2 PopupType
        {
            get { return PopupType2.ClubLeaderBoardResult; }
        }

        private void ShowRewardPanel()
        {
            switch (_data.reward_ty)
            {
                case ItemKind.none:
                    {
                        _panel_type = PrizePanelType.NoReward;
                        break;
                    }
                case ItemKind.club_chip:
                    {
                        _panel_type = PrizePanelType.chips;
                        // The localized chips label is a format string filled with the reward
                        // amount formatted for this club.
                        _prize_texts[(int)PrizePanelType.chips].text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_chips"), NumberFormatting.FormatClubChip(_club_no, _data.reward_amount, ScalingMode.Auto));
                        break;
                    }
                case ItemKind.membership:
                    {
                        // Only standard and platinum tiers pick a panel; the label comes from the
                        // grade and the amount cast to int.
                        switch (_data.reward_grade)
                        {
                            case TicketTier.standard:
                                {
                                    _panel_type = PrizePanelType.standard_membership;
                                    _prize_texts[(int)_panel_type].text = DataManager.SendMembership.GetMembershipRewardLabel(_data.reward_grade, (int)_data.reward_amount, false, false);
                                    break;
                                }
                            case TicketTier.platinum:
                                {
                                    _panel_type = PrizePanelType.platinum_membership;
                                    _prize_texts[(int)_panel_type].text = DataManager.SendMembership.GetMembershipRewardLabel(_data.reward_grade, (int)_data.reward_amount, false, false);
                                    break;
                                }
                        }
                        break;
                    }
                case ItemKind.merchandise:
                    {
                        _panel_type = PrizePanelType.gift;
                        // Merchandise rewards show the packet's reward text as is.
                        _prize_texts[(int)PrizePanelType.gift].text = _data.reward_txt;
                        break;
                    }
            }

            // Shows only the panel whose index equals _panel_type, e.g. gift activates index 3 and
            // NoReward index 4, hiding the rest.
            for (int i = 0; i < _panel_objs.Length; i++)
            {
                _panel_objs[i].SetActive(_panel_type == (PrizePanelType)i);
            }
        }
    }
}
