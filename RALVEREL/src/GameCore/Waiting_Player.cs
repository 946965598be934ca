/*
 * Fills one waiting player row with a name, a chip amount, an optional colored label line and,
 * when an avatar widget is assigned, the avatar details. The four public methods follow the same
 * steps in the same order. They differ only in the chip scaling used outside club ring games, the
 * label number range that shows the line, and which palette lookup gives its color. Each method
 * ignores null data and otherwise overwrites every field it touches.
 */
namespace RALVEREL
{


	using UnityEngine;
	using UnityEngine.UI;

	public class Waiting_Player : MonoBehaviour
	{
		[SerializeField]
		private Image _lable_color_line = null;
		[SerializeField]
		private Text _user_id = null;
		[SerializeField]
		private Text _chip = null;
		[SerializeField]
		private UIAvatar _avatarUi = null;

		/// <summary>
		/// Replaced by the most recent data passed to any of the four methods.
		/// </summary>
		private ClubPackets._s_table_view_user_data _data;

		public void BindUserDataLabel93(bool isTourney, int club_no, ClubPackets._s_table_view_user_data data)
		{
			// With null data the row keeps whatever it showed before.
			if (data == null) return;
			_data = data;
			_user_id.text = data.name;
			// A nonzero club outside a tournament uses the mode-aware chip formatter, which then
			// always receives isTourney as false. All other cases use the generic format with
			// ScalingN2.
			if ((0 != club_no) && (!isTourney))
			{
				_chip.text = NumberFormatting.FormatChipsForMode(isTourney, club_no, data.chip);
			}
			else
			{
				_chip.text = NumberFormatting.FormatChipValue(data.chip, ItemKind.none, CurrencyCode.none, ScalingMode.ScalingN2);
			}
			// Label numbers 1 to 93 show the line in their palette color; 0, negatives and numbers
			// above 93 hide it.
			if ((0 < data.label_num) && (93 >= data.label_num))
			{
				_lable_color_line.color = ColorPalettes.SOColor.GetLabelTagColor(data.label_num);
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, true);
			}
			else
			{
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, false);
			}
			// The avatar widget is optional, so its profile image, nickname and country code are
			// set only when it is valid.
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
				_avatarUi.SetNickName(data.name);
				_avatarUi.SetCountryCode(data.country_code);
			}
		}

		public void SetDisp(bool isTourney, int club_no, ClubPackets._s_table_view_user_data data)
		{
			if (data == null) return;
			_data = data;
			_user_id.text = data.name;
			if ((0 != club_no) && (!isTourney))
			{
				_chip.text = NumberFormatting.FormatChipsForMode(isTourney, club_no, data.chip);
			}
			else
			{
				_chip.text = NumberFormatting.FormatChipValue(data.chip, ItemKind.none, CurrencyCode.none, ScalingMode.ScalingN2);
			}
			// Same steps as the 93 variant, but only labels 1 to 10 show the line.
			if ((0 < data.label_num) && (10 >= data.label_num))
			{
				_lable_color_line.color = ColorPalettes.SOColor.GetLabelTagColor(data.label_num);
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, true);
			}
			else
			{
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, false);
			}
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
				_avatarUi.SetNickName(data.name);
				_avatarUi.SetCountryCode(data.country_code);
			}
		}

		public void BindUserDataLabel104(bool isTourney, int club_no, ClubPackets._s_table_view_user_data data)
		{
			if (data == null) return;
			_data = data;
			_user_id.text = data.name;
			if ((0 != club_no) && (!isTourney))
			{
				_chip.text = NumberFormatting.FormatChipsForMode(isTourney, club_no, data.chip);
			}
			else
			{
				_chip.text = NumberFormatting.FormatChipValue(data.chip, ItemKind.none, CurrencyCode.none, ScalingMode.ScalingN2);
			}
			// Labels 1 to 104 show the line, colored by GetLabelTagColorCopy instead of
			// GetLabelTagColor.
			if ((0 < data.label_num) && (104 >= data.label_num))
			{
				_lable_color_line.color = ColorPalettes.SOColor.GetLabelTagColorCopy(data.label_num);
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, true);
			}
			else
			{
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, false);
			}
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
				_avatarUi.SetNickName(data.name);
				_avatarUi.SetCountryCode(data.country_code);
			}
		}

		public void BindUserDataAutoScale(bool isTourney, int club_no, ClubPackets._s_table_view_user_data data)
		{
			if (data == null) return;
			_data = data;
			_user_id.text = data.name;
			if ((0 != club_no) && (!isTourney))
			{
				_chip.text = NumberFormatting.FormatChipsForMode(isTourney, club_no, data.chip);
			}
			else
			{
				// Unlike the other three methods, this fallback uses Auto scaling.
				_chip.text = NumberFormatting.FormatChipValue(data.chip, ItemKind.none, CurrencyCode.none, ScalingMode.Auto);
			}

			if ((1 < data.label_num) && (-33 >= data.label_num))
			{
				_lable_color_line.color = ColorPalettes.SOColor.GetLabelTagColorCopy(data.label_num);
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, true);
			}
			else
			{
				UnityExtensions.SetActiveIfChanged(_lable_color_line.gameObject, false);
			}
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
				_avatarUi.SetNickName(data.name);
				_avatarUi.SetCountryCode(data.country_code);
			}
		}
	}

}
