/*
 * Fills one player row of a tournament info table from a TableUserItem: rank, name with entry
 * number, chip stack, an optional bounty and a country flag. SetData is the only entry point, and
 * it shows or hides the row itself. The table's club number drives two choices: which bounty text
 * is written and whether the flag is shown.
 */
using Debug = UnityEngine.Debug;

using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Views;
using TMPro;

namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Player
{
    public class TourInfoPlayerTableUserView : RALVEREL.UIMonoBehaviour
    {
        [SerializeField]
        Text _rankText;
        [SerializeField]
        Text _playerNameText;

        [SerializeField]
        Text _chipText;
        [SerializeField]
        Text _bountyText;
        [SerializeField]
        Text _bountyLDollarText;
        [SerializeField]
        GameObject _bountyGo;
        [SerializeField]
        GameObject _bountyLdollarGo;
        [SerializeField]
        GameObject _bountyLdollarIcon;

        [SerializeField]
        GameObject _flagGo;
        [SerializeField]
        Image _flagImage;

        public void SetData(TableUserItem tableUser)
        {
            // A null item hides the whole row and returns, leaving the old texts in place, so a
            // reused row needs SetData again before it is shown.
            if (tableUser == null)
            {
                UnityExtensions.SetActiveIfChanged(gameObject, false);
                return;
            }

            UnityExtensions.SetActiveIfChanged(gameObject, true);

            // Rank, name and stack come from UserChange, while club number, big blind and bounty
            // type come from the item itself; the stack line is built from the club number, big
            // blind and stack together.
            var info = tableUser.UserChange;

            var mttClubNo = tableUser.ClubNo;
            var mttBigBlind = tableUser.BB;
            var mttBountyType = tableUser.BountyType;

            _rankText.text = NumberFormatting.FormatGrouped(info.ranking);
            _playerNameText.text = NumberFormatting.AppendCountSuffix(info.user_name, info.entry_no);
            _chipText.text = NumberFormatting.FormatChipsBbLine(true, mttClubNo, mttBigBlind, info.stack, false);

            // Any bounty type other than None2 shows the bounty area; in either layout a prize of
            // zero or less shows "-".
            if (mttBountyType != CountryGroup.None2)
            {
                _bountyGo.SetActive(true);

                // A positive club number writes to _bountyText; zero or less shows
                // _bountyLdollarGo and turns its icon on only for a positive prize.
                if (mttClubNo > 0)
                {
                    _bountyText.text = (info.bounty_prize <= 0) ? "-" : NumberFormatting.FormatClubChip(mttClubNo, info.bounty_prize, ScalingMode.Auto);
                }
                else
                {
                    _bountyLdollarGo.SetActive(true);

                    if (info.bounty_prize <= 0)
                    {
                        _bountyLDollarText.text = "-";
                        _bountyLdollarIcon.SetActive(false);
                    }
                    else
                    {
                        _bountyLDollarText.text = NumberFormatting.FormatClubChip(mttClubNo, info.bounty_prize, ScalingMode.Auto);
                        _bountyLdollarIcon.SetActive(true);
                    }
                }
            }
            else
            {
                _bountyGo.SetActive(false);
            }

            // The flag is shown only when the club number is zero or less, with its sprite looked
            // up by the player's country code.
            if (mttClubNo > 0)
            {
                UnityExtensions.SetActiveIfChanged(_flagGo, false);
                return;
            }
            UnityExtensions.SetActiveIfChanged(_flagGo, true);
            _flagImage.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(info.country_code);
        }
    }
}
