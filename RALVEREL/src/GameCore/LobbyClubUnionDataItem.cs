/*
 * Fills one union statistics row from an entry that pairs a club packet with a separate club
 * number, writing names, counts and chip amounts into whichever serialized widgets are assigned.
 */
namespace RALVEREL
{

	using UnityEngine;
	using UnityEngine.UI;

	public class LobbyClubUnionDataItem : MonoBehaviour
	{
		[SerializeField]
		private UIClub _clubImg = null;
		[SerializeField]
		private Text _clubNameText = null;
		[SerializeField]
		private Text _clubMasterText = null;
		[SerializeField]
		private Text _clubPlayerCountText = null;
		[SerializeField]
		private Text _totalPlayersText = null;
		[SerializeField]
		private Text _playedHandsText = null;
		[SerializeField]
		private Text _insuranceText = null;
		[SerializeField]
		private Text _profitLossText = null;

		/// <summary>
		/// Fills one union statistics row; a null entry leaves the row's previous text and images
		/// unchanged.
		/// </summary>
		public void SetDisp(LobbyClubUnionDataScroll.UnionDataEntry data)
		{
			if (data == null) return;
			ClubPackets.P_Union_Data club = data.club;
			// The club number comes from the entry, not the packet, and is used for the chip
			// formatting of insurance and winnings below.
			int clubNo = data.clubNo;

			// Each serialized reference is checked before use, so a prefab variant can omit any of
			// these widgets.
			if (UnityExtensions.IsValid(_clubImg))
			{
				_clubImg.SetClubImg(data.clubNo, club.club_img);
				_clubImg.SetMembershipGrade(club.membership_level);
			}
			if (_clubNameText)
				_clubNameText.text = club.club_name;
			if (_clubMasterText)
				_clubMasterText.text = club.master_nickname + " <size=20><color=#7f8084>(ID: " + club.master_user_id + ")</color></size>";
			if (_clubPlayerCountText)
				_clubPlayerCountText.text = NumberFormatting.FormatGrouped(club.member_cnt);
			if (_totalPlayersText)
				_totalPlayersText.text = NumberFormatting.FormatGrouped(club.active_player_cnt);
			if (_playedHandsText)
				_playedHandsText.text = NumberFormatting.FormatGrouped(club.play_hand_cnt);
			if (_insuranceText)
				_insuranceText.text = NumberFormatting.FormatChipsForMode(false, clubNo, club.insurance);
			if (_profitLossText)
				_profitLossText.text = NumberFormatting.FormatChipDeltaColored(clubNo, club.winnings);
		}
	}

}
