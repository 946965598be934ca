/*
 * Fills one row of a tournament result list from a TourResultInfo. The row shows a medal sprite or
 * ordinal for the rank, the avatar and identity texts, the club name, and a prize line whose
 * wording depends on the bounty, multi-day, satellite and ticket values. SetDisp is the only entry
 * point. After the null check, each call hides the bounty breakdown, target-tour text and ticket
 * icon, then turns back on only what the chosen branch needs, so a reused row does not keep a
 * previous entry's extras. Prize lines are Unity rich text built from color, size and bold tags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameResultTourItem : MonoBehaviour
    {
        [SerializeField] private Image _rankImg;
        [SerializeField] private Text _rankText;
        [SerializeField] private UIAvatar _avatarUi;
        [SerializeField] private Text _nicknameText;
        [SerializeField] private Text _userIDText;
        [SerializeField] private Text _clubInfoText;
        [SerializeField] private Text _prizeText;
        [SerializeField] private Text _prizeBountyText;
        [SerializeField] private Text _prizeTargetTourText;
        [SerializeField] private GameObject _ticketGo;

        public void SetDisp(InGameResultTourScroll.TourResultInfo item)
        {
            // A null item or null data clears only these four texts and returns; the rank image,
            // avatar, rank text and optional prize widgets are not touched on this path.
            if (item == null || item.data == null)
            {
                _nicknameText.text = string.Empty;
                _userIDText.text = string.Empty;
                _prizeText.text = string.Empty;
                _clubInfoText.text = string.Empty;
                return;
            }

            int clubno = item.clubNo;
            ClubPackets.P_Game_Result_Tour data = item.data;

            // Ranks 1 to 3 each get their own medal sprite and no number. Any other value, for
            // example 4, and also 0 or a negative rank, uses the generic sprite plus the rank
            // formatted by FormatNumberWithSuffix.
            switch (data.rank)
            {
                case 1:
                    _rankImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_medal_rank_1");
                    _rankText.text = string.Empty;
                    break;
                case 2:
                    _rankImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_medal_rank_2");
                    _rankText.text = string.Empty;
                    break;
                case 3:
                    _rankImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_medal_rank_3");
                    _rankText.text = string.Empty;
                    break;
                default:
                    _rankImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_medal_rank_Outof");
                    _rankText.text = NumberFormatting.FormatNumberWithSuffix(data.rank);
                    break;
            }

            // The avatar widget is optional on the prefab, so it is only filled when IsValid
            // accepts it.
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(data.User, data.User.user_membership));
                _avatarUi.SetNickName(data.User.nickname);
                _avatarUi.SetCountryCode(data.User.country_code);
            }

            // The entry number is appended to the nickname through AppendCountSuffix.
            _nicknameText.text = NumberFormatting.AppendCountSuffix(data.User.nickname, data.entry_no);
            _userIDText.text = NumberFormatting.FormatMemberId(data.User.user_id, null);
            UiTextHelpers.SetEllipsizedText(_clubInfoText, data.club_name, "...");
            // The club name's parent container is shown only for union games; its text is still
            // set either way.
            _clubInfoText.transform.parent.gameObject.SetActive(item.isUnionGame);
            // All optional prize widgets start hidden so that only the branch below decides which
            // one is visible.
            _prizeBountyText.gameObject.SetActive(false);
            _prizeTargetTourText.gameObject.SetActive(false);
            _ticketGo.SetActive(false);

            if (item.isBounty)
            {
                // The translated "label_entry_to" template receives a closing size and color tag
                // plus an opening bold tag, so its text before the placeholder stays grey and
                // small and the next-step name turns bold. Three lines follow: the label, the
                // prize with the stack bounty in parentheses, then the bounty prize.
                if (item.multiDay != 0 && !string.IsNullOrWhiteSpace(data.satellite_top_title))
                {
                    _prizeText.text = "<color=#c1c4ca><size=22>" + string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"),
                               "</size></color><b>" + GeneralExtensions.GetDisplayName(data.multiday_next_step)) + "</b>\n" +
                                    NumberFormatting.FormatChipsForMode(true, clubno, data.prize) +
                                    "(" + NumberFormatting.FormatClubChip(clubno, data.stack_bounty, ScalingMode.Auto) + ")\n" +
                                    NumberFormatting.FormatClubChip(clubno, data.bounty_prize, ScalingMode.Auto);
                }
                else
                {
                    // The bold total is prize plus bounty and the second text shows the split. For
                    // example, prize 100 and bounty 50 give "150" and "(100 + 50)", each formatted
                    // for the club.
                    _prizeText.text = "<b>" + NumberFormatting.FormatClubChip(clubno, data.prize + data.bounty_prize, ScalingMode.Auto) + "</b>";
                    _prizeBountyText.text = "(" + NumberFormatting.FormatClubChip(clubno, data.prize, ScalingMode.Auto) + " + " + NumberFormatting.FormatClubChip(clubno, data.bounty_prize, ScalingMode.Auto) + ")";
                    _prizeBountyText.gameObject.SetActive(true);
                }
            }
            else
            {
                // A zero prize shows "-" whatever the satellite, multi-day or ticket values are.
                if (data.prize == 0)
                {
                    _prizeText.text = "-";
                }
                else if (!string.IsNullOrWhiteSpace(data.satellite_top_title))
                {
                    // With a satellite title and no next step, the title is shortened by
                    // TruncateWithPostfix against _prizeTargetTourText. That text object stays
                    // hidden; the shortened title is shown on a second bold line under the entry
                    // label.
                    if (data.multiday_next_step == 0)
                    {
                        var text = UiTextHelpers.TruncateWithPostfix(_prizeTargetTourText, data.satellite_top_title, "...");
                        _prizeText.text = "<color=#c1c4ca><size=22>" + string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"),
                               "</size></color>\n<b>" + text) + "</b>";
                    }
                    else
                    {
                        _prizeText.text = "<color=#c1c4ca><size=22>" + string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"),
                               "</size></color><b>" + GeneralExtensions.GetDisplayName(data.multiday_next_step)) + "</b>\n" +
                                    NumberFormatting.FormatChipsForMode(true, clubno, data.prize);
                    }
                }
                else
                {
                    // A next step without a satellite title shows the multi-qualifier label above
                    // the bold prize.
                    if (data.multiday_next_step != 0)
                    {
                        _prizeText.text = $"<color=#c1c4ca><size=22>{Singleton2<LocalizationManager>.Instance.Translate("label_multi_qualifier")}</size></color>\n<b>" +
                                    $"{NumberFormatting.FormatChipsForMode(true, clubno, data.prize)}" + "</b>";
                    }
                    else if (data.is_ticket == false)
                    {
                        _prizeText.text = "<b>" + NumberFormatting.FormatClubChip(clubno, data.prize, ScalingMode.Auto) + "</b>";
                    }
                    else
                    {
                        // Ticket prizes show no text; the ticket icon is shown instead.
                        _prizeText.text = string.Empty;
                        _ticketGo.SetActive(true);
                    }
                }
            }
        }


    }
}
