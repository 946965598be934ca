/*
 * Fills one reused downline member row from a DownlineMemberInfo entry. Awake and a null entry
 * both clear the basic member view. Otherwise SetDisp runs four steps in order. It formats
 * orderFieldValue by the sort field, fills the avatar, resets then sets the agent badges, and
 * shows the alias. Every setting comes from the entry passed in, so nothing from the previous
 * member carries over.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
	/// <summary>
	/// Row view for one downline member. Rows are reused, so every field is set or reset on each
	/// SetDisp.
	/// </summary>
	public class LobbyClubMemberDetailDownlinePlayerItem : LobbyClubMemberDetailDownlineScroll.Item
	{
		/// <summary>
		/// Clears the row once on creation, so a row that is never given data does not show
		/// whatever its prefab held.
		/// </summary>
		private void Awake()
		{
			this._clubMemberBasic.Clear();
		}

		/// <summary>
		/// A null entry clears the row. Otherwise orderField decides how orderFieldValue is
		/// formatted and whether the chip icon shows.
		/// </summary>
		public override void SetDisp(LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo coord)
		{
			if (coord == null)
			{
				this._clubMemberBasic.Clear();
				return;
			}
			LobbyClubMemberDetailDownlineScroll.DownlineMemberInfo data = coord;
			string orderField = coord.orderField;
			// Winnings show as a colored chip delta for the entry's club, with the chip icon on.
			// Play hands and play tour both use plain grouped numbers with the icon off.
			if (orderField == "winnings")
			{
				this._clubMemberBasic.ChipIconObj.SetActive(true);
				this._clubMemberBasic.TextChip.text = NumberFormatting.FormatChipDeltaColored(data.clubNo, data.orderFieldValue);
				this._clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
			}
			else if (orderField == "play_hands")
			{
				this._clubMemberBasic.ChipIconObj.SetActive(false);
				this._clubMemberBasic.TextChip.text = NumberFormatting.FormatGroupedLong(data.orderFieldValue);
				this._clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
			}
			else if (orderField == "last_login" || orderField == "last_played")
			{
				this._clubMemberBasic.ChipIconObj.SetActive(false);
				// A zero or negative timestamp means no time is known, so "-" is shown instead of
				// a date.
				if (data.orderFieldValue > 0L)
				{
					DateTime timestamp = TimeHelpers.UnixToLocalDate(data.orderFieldValue, false);
					this._clubMemberBasic.TextChip.text = TimeHelpers.ToDateTimeSecondsString(timestamp);
				}
				else
				{
					this._clubMemberBasic.TextChip.text = "-";
				}
				// Only the two date branches use Overflow. Every other branch sets Truncate, so a
				// reused row never keeps the wrong wrap mode.
				this._clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Overflow;
			}
			else if (orderField == "play_tour")
			{
				this._clubMemberBasic.ChipIconObj.SetActive(false);
				this._clubMemberBasic.TextChip.text = NumberFormatting.FormatGroupedLong(data.orderFieldValue);
				this._clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
			}
			else
			{
				this._clubMemberBasic.ChipIconObj.SetActive(true);
				this._clubMemberBasic.TextChip.text = NumberFormatting.FormatClubChip(data.clubNo, data.orderFieldValue, ScalingMode.Auto);
				this._clubMemberBasic.TextChip.verticalOverflow = VerticalWrapMode.Truncate;
			}
			// When UIAvatar is not valid, the profile, name, uid, country and role updates are
			// skipped, and the rest of the row is still filled.
			if (UnityExtensions.IsValid(this._clubMemberBasic.UIAvatar))
			{
				this._clubMemberBasic.UIAvatar.SetProfileImage(new ProfileImage(data.member, data.member.user_membership));
				this._clubMemberBasic.UIAvatar.SetNickName(data.member.user_name);
				this._clubMemberBasic.UIAvatar.SetUid(data.member.user_id);
				this._clubMemberBasic.UIAvatar.SetCountryCode(data.member.country_code);
				this._clubMemberBasic.UIAvatar.SetRole(data.member.role);
			}
			// Both badges are hidden first so a reused row never keeps an old badge. Only agent or
			// super_agent turns one on.
			this._clubMemberBasic.Info1Agent.SetActive(false);
			this._clubMemberBasic.Info1SuperAgent.SetActive(false);
			// A blank agentName leaves both badges hidden whatever agentType holds.
			if (!string.IsNullOrWhiteSpace(coord.agentName))
			{
				AgentLevel agentType = coord.agentType;
				if (agentType != AgentLevel.agent)
				{
					if (agentType == AgentLevel.super_agent)
					{
						this._clubMemberBasic.Info1SuperAgent.SetActive(true);
						this._clubMemberBasic.Info1SuperAgent.Text.text = coord.agentName;
					}
				}
				else
				{
					this._clubMemberBasic.Info1Agent.SetActive(true);
					this._clubMemberBasic.Info1Agent.Text.text = coord.agentName;
				}
			}
			this._clubMemberBasic.Info2Alias.SetActive(true);
			// An empty or whitespace alias is shown as "-".
			this._clubMemberBasic.Info2Alias.Text.text = ((!string.IsNullOrWhiteSpace(coord.alias)) ? coord.alias : "-");
		}

		[SerializeField]
		protected ClubMemberBasic _clubMemberBasic;
	}
}
