/*
 * Fills one row of the in-game final standings table from a scroll entry. It shows a medal sprite
 * or ordinal rank text, the avatar, the nickname, the chip count formatted for the entry's club,
 * the big-blind count and the chip percentage. SetDisp is the only entry point, and it reactivates
 * the row object if that object was hidden.
 */
namespace RALVEREL
{
    using UnityEngine.UI;
    using UnityEngine;

    public class InGameFinalTableItem : MonoBehaviour
    {
        [SerializeField]
        private Image		_rankImage = null;
        [SerializeField]
        private Text		_rankText = null;
        [SerializeField]
        private UIAvatar	_avatarUi = null;
        [SerializeField]
        private Text		_nicknameText = null;
        [SerializeField]
        private Text		_chipsText = null;
        [SerializeField]
        private Text		_bbText = null;
        [SerializeField]
        private Text		_percentText = null;

        public void SetDisp(
            InGameFinalTableScroll.ScrollEntry data) {
            // A null entry or payload returns at once and leaves whatever the row showed before.
            if (data == null || data.data == null)
                return;
            
            // The activeSelf check avoids a redundant SetActive call when the row is already
            // shown.
            if (!gameObject.activeSelf)
                gameObject.SetActive(true);

            var info = data.data;
            var clubNo = data.clubNo;
            // Ranks 1 to 3 get their own medal sprite and no rank text, so rank 2 loads
            // "ggi_medal_rank_2". Any other rank, including 0 or a negative value, gets the
            // generic sprite plus ordinal text, e.g. rank 4 becomes "4" followed by the suffix
            // from GetOrdinalSuffixForInt.
            if (info.rank >= 1 && info.rank <= 3)
            {
                _rankImage.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", string.Format("ggi_medal_rank_{0}", info.rank));
                _rankText.text = string.Empty;
            }
            else
            {
                _rankImage.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_medal_rank_Outof");
                _rankText.text = string.Format("{0}{1}", info.rank, NumberFormatting.GetOrdinalSuffixForInt(info.rank));
            }

            // The avatar widget is optional; without it, the nickname still appears in
            // _nicknameText.
            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(info.avatar, info.user_membership));
                _avatarUi.SetNickName(info.user_nickname);
                _avatarUi.SetCountryCode(info.country_code);
            }
            
            _nicknameText.text = info.user_nickname;
            _chipsText.text = NumberFormatting.FormatChipsForMode( true, clubNo, info.chip );
            // The grouped number gets a literal "BB" suffix.
            _bbText.text = NumberFormatting.FormatGrouped(info.bbs) + "BB";
            _percentText.text = string.Format("{0}%", info.chip_percent);
        }
    }
}
