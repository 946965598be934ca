/*
 * Edits one row of a club leaderboard reward list: its rank, reward type and a chip amount,
 * membership grade or merchandise text. The row keeps the reward in _item_info and the row index
 * in _item_idx, and passes each change to the parent panel through Reward_Edit, or Reward_Del on
 * delete. InitData must run first. Choosing a type in the filter popup runs UpdateRewardType, then
 * SetCurrencyType (label, parent update, visible input), then Value_Init (input contents).
 * Can_Edit gates every user action.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_create_new_reward_item : MonoBehaviour
    {
        [SerializeField] private club_leaderboard_create_new_panel _parent;
        [SerializeField] private Text _rank_text;
        [SerializeField] private Text _reward_type_text;
        [SerializeField] private Button _reward_type_btn;
        [SerializeField] private GameObject[] _reward_types_obj;
        [SerializeField] private GGInputFieldBtn _reward_chips_inputfield;
        [SerializeField] private Text _reward_membership_text;
        [SerializeField] private InputField _reward_merchandise_inputfield;
        [SerializeField] private Button _delete_btn;

        /// <summary>
        /// Stays -1 until InitData or UpdateItemIdx sets it; it is the key the parent uses to find
        /// this row.
        /// </summary>
        private int _item_idx = -1;
        /// <summary>
        /// The reward being edited; each handler changes it here first, then sends the new values
        /// to the parent.
        /// </summary>
        private PokerPackets2.P_Club_TLB_Reward _item_info;
        /// <summary>
        /// The last chip text that passed validation; it is returned to undo a keystroke that
        /// breaks the decimal or maximum rules.
        /// </summary>
        private string _before_chipamount = "0";

        /// <summary>
        /// Fills only the input that belongs to the current type and leaves the others unchanged;
        /// an unknown type fills nothing.
        /// </summary>
        private void Value_Init()
        {
            switch (_item_info.reward_ty)
            {
                case ItemKind.club_chip:
                    // Three callbacks: display formatting, a filter on each change, and a commit
                    // when editing ends.
                    _reward_chips_inputfield.InitData(GGInputFieldBtn.GetPlainTextForClubChip(_item_info.reward_amount), OnConvertDisplayText, OnValueChanged_ChipAmount
                        , OnChangeEndChipAmount);
                    break;
                case ItemKind.merchandise:
                    _reward_merchandise_inputfield.SetTextWithoutNotify(_item_info.reward_txt);
                    break;
                case ItemKind.membership:
                    // For membership rewards, reward_amount holds the membership gp number, not a
                    // quantity.
                    var member = DataManager.SendMembership.FindRewardByGp((int)_item_info.reward_amount);
                    _reward_membership_text.text = DataManager.SendMembership.GetMembershipRewardLabel(member.grade, member.day, false, false);
                    break;
            }
        }

        /// <summary>
        /// Merchandise is sent to the parent with amount 0 and its text; chip and membership are
        /// sent with an amount and empty text. An unknown type logs an error and returns before any
        /// input object is shown or hidden.
        /// </summary>
        private void SetCurrencyType()
        {
            switch (_item_info.reward_ty)
            {
                case ItemKind.club_chip:
                    _reward_type_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_chips");
                    _parent.Reward_Edit(_item_idx, ItemKind.club_chip, _item_info.reward_amount, "");
                    break;
                case ItemKind.merchandise:
                    _reward_type_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_reward_merchandise");
                    _parent.Reward_Edit(_item_idx, ItemKind.merchandise, 0, _item_info.reward_txt);
                    break;
                case ItemKind.membership:
                    _reward_type_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_reward_membership");
                    _parent.Reward_Edit(_item_idx, ItemKind.membership, _item_info.reward_amount, "");
                    break;
                default:
                    Logger.LogError("Leaderboard", $"SetCurrencyType _item_info.reward_ty:{_item_info.reward_ty}");
                    return;
            }

            // Object indices 0, 1 and 2 are chip, membership and merchandise, the same order as
            // sel_idx in UpdateRewardType.
            _reward_types_obj[0].SetActive(ItemKind.club_chip == _item_info.reward_ty);
            _reward_types_obj[2].SetActive(ItemKind.merchandise == _item_info.reward_ty);
            _reward_types_obj[1].SetActive(ItemKind.membership == _item_info.reward_ty);
        }

        /// <summary>
        /// Converts the row's ItemKind to the RewardType carried by the filter entries, so the
        /// popup can open on the current type; an unknown kind logs and falls back to chip.
        /// </summary>
        private RewardType GetClubLeaderboardTypeByItemRewardInfo()
        {
            switch (_item_info.reward_ty)
            {
                case ItemKind.club_chip: return RewardType.chip;
                case ItemKind.merchandise: return RewardType.merchandise;
                case ItemKind.membership: return RewardType.membership;
                default:
                    Logger.LogError("Leaderboard", $"SetCurrencyType _item_info.reward_ty:{_item_info.reward_ty}");
                    return RewardType.chip;
            }
        }

        public void OnClickSelectMembership(int sel_idx)
        {
            if (false == Can_Edit())
                return;

            var member_ship = DataManager.SendMembership.Datas;
            // The popup opens on the membership whose gp_no matches the current amount, and a
            // negative index falls back to the first entry.
            var open_idx = GeneralExtensions.NonNegativeOr(GeneralExtensions.FindIndex(member_ship, item => item.gp_no == _item_info.reward_amount), 0);
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(new FilterInfo()
            {
                title = Singleton2<LocalizationManager>.Instance.Translate("label_reward_membership")
                ,data = member_ship.Select((x) => new FilterInfo.Data { field = DataManager.SendMembership.GetMembershipRewardLabel(x.grade, x.day, false, false) }).ToArray()
            }, open_idx, UpdateMembership, ThemeMode.Dark);
        }

        /// <summary>
        /// Runs on each change and returns the text to keep. The regex removes everything except
        /// digits, '.' and '|'. Text with more than two digits after the first dot is rejected, so
        /// "12.345" brings back the previous text. So does a value that parses above "100,000,000".
        /// Empty text is returned as it is and does not update _before_chipamount.
        /// </summary>
        public string OnValueChanged_ChipAmount(string value)
        {
            value = Regex.Replace(value, "[^0-9|.]", "");
            if (false == string.IsNullOrEmpty(value))
            {
                var find_idx = value.IndexOf(".");
                if (-1 != find_idx)
                {
                    var cuter_string = value.Substring(find_idx + 1);
                    if (2 < cuter_string.Length)
                        return _before_chipamount;
                }

                var before_value = NumberFormatting.ParseChipAmount("100,000,000", ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_parent.GetClubNo()));
                var value_amount = NumberFormatting.ParseChipAmount(value, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_parent.GetClubNo()));
                if (before_value < value_amount)
                    return _before_chipamount;

                _before_chipamount = value;
            }

            return value;
        }

        /// <summary>
        /// Parses the raw text with the club's currency symbol and formats it for display with
        /// automatic scaling.
        /// </summary>
        public string OnConvertDisplayText(string value)
        {
            var convert_value = NumberFormatting.ParseChipAmount(value, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_parent.GetClubNo()));
            return NumberFormatting.FormatClubChip(_parent.GetClubNo(), convert_value, ScalingMode.Auto);
        }

        /// <summary>
        /// Returns false only when the create-new popup exists, is in edit mode and is not in
        /// announce mode; with no popup found, editing is allowed.
        /// </summary>
        private bool Can_Edit()
        {
            var p = (club_leaderboard_create_new_popup)Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.ClubLeaderBoardCreateNew, -1);
            if (null != p && true == p.Edit_yn && false == p.Announce_yn)
                return false;

            return true;
        }

        /// <summary>
        /// Stores the final chip amount when editing ends; the change callback has already checked
        /// it against the two-decimal and maximum rules.
        /// </summary>
        public void OnChangeEndChipAmount(string value)
        {
            _item_info.reward_amount = NumberFormatting.ParseChipAmount(value, ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_parent.GetClubNo()));
            _parent.Reward_Edit(_item_idx, ItemKind.club_chip, _item_info.reward_amount, "");
        }

        public void OnChangeEndMerchandise()
        {
            // Copies the merchandise field text into the reward and sends it with amount 0.
            _item_info.reward_txt = _reward_merchandise_inputfield.text;
            _parent.Reward_Edit(_item_idx, ItemKind.merchandise, 0, _item_info.reward_txt);
        }

        public void OnValueChanged_merchandise()
        {
            // Removes '|' and '`' from the merchandise text without raising another change event.
            _reward_merchandise_inputfield.SetTextWithoutNotify(Regex.Replace(_reward_merchandise_inputfield.text, "[|`]", ""));
        }

        /// <summary>
        /// Called by the membership popup, where sel_idx is a position in the membership list; the
        /// matching gp_no becomes the reward amount.
        /// </summary>
        public void UpdateMembership(int sel_idx)
        {
            var member_info = DataManager.SendMembership.GetRewardAt(sel_idx);
            var gp_no = member_info.gp_no;
            _item_info.reward_amount = gp_no;
            Value_Init();
            _parent.Reward_Edit(_item_idx, ItemKind.membership, gp_no, "");
        }

        public void UpdateRewardType(int sel_idx)
        {
            // Only 0 (chips), 1 (membership) and 2 (merchandise) are valid; any other index is
            // logged and ignored.
            if (sel_idx < 0 || sel_idx >= 3)
            {
                Logger.LogError("Leaderboard", $"UpdateGameType idx_:{sel_idx}");
                return;
            }

            if (0 == sel_idx)   // chips
            {
                _item_info.reward_ty = ItemKind.club_chip;
                // Switching to chips clears the amount, so the field starts at zero.
                _item_info.reward_amount = 0;
            }
            else if (1 == sel_idx)  // membership
            {
                // Switching to membership selects the first membership reward.
                var member_info = DataManager.SendMembership.GetRewardAt(0);
                _item_info.reward_ty = ItemKind.membership;
                _item_info.reward_amount = member_info.gp_no;
            }
            else if (2 == sel_idx)  // merchandise
            {
                // Switching to merchandise keeps the existing text, and SetCurrencyType sends that
                // text with amount 0.
                _item_info.reward_ty = ItemKind.merchandise;
            }
            // SetCurrencyType goes first so the parent and the visible input show the new type
            // before Value_Init fills it.
            SetCurrencyType();
            Value_Init();
        }

        public void InitData(int idx, PokerPackets2.P_Club_TLB_Reward info_)
        {
            _item_info = info_;
            UpdateItemIdx(idx);
            SetCurrencyType();
            Value_Init();

            // 에디트 가능한 상태가 아니면. input필드 모두 막자~
            _reward_chips_inputfield.SetInteractive(Can_Edit());
            // Can_Edit is checked again for each control, so all four take the same state only if
            // the popup does not change in between.
            _reward_merchandise_inputfield.interactable = Can_Edit();
            _reward_type_btn.interactable = Can_Edit();
            _delete_btn.interactable = Can_Edit();
        }

        public void OnClickSelectRewardType()
        {
            if (false == Can_Edit())
                return;

            // Each filter entry stores its RewardType in etc, which is compared with the row's
            // current type.
            var filterInfo = FilterBuilder.GetFilterInfo(DataCategory.ClubLeaderboardReward);
            var open_idx = GeneralExtensions.NonNegativeOr(GeneralExtensions.FindIndex(filterInfo.data, v => GetClubLeaderboardTypeByItemRewardInfo() == (RewardType)v.etc), 0);
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(filterInfo, open_idx, UpdateRewardType, ThemeMode.Dark);
        }

        public void OnClickDelete()
        {
            if (false == Can_Edit())
                return;

            // The parent removes the row by its current index.
            _parent.Reward_Del(_item_idx);
        }

        public void UpdateItemIdx(int idx)
        {
            _item_idx = idx;
            // The rank label counts from 1, so index 0 shows as 1.
            _rank_text.text = NumberFormatting.FormatGrouped(_item_idx + 1);
        }
    }
}
