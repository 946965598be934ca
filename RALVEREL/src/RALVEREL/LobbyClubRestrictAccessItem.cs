/*
 * UI row that limits one table type to a min–max range entered through two keypad buttons. Start
 * forwards each button's completion value to OnChangeMin or OnChangeMax. Min and Max read the
 * buttons' current values, and SetSiNo stores the table type and styles the header to match it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubRestrictAccessItem : MonoBehaviour
	{
		[SerializeField]
		private Text _header;

		[SerializeField]
		[Space]
		private ShowKeypadButton _buttonMin;

		[SerializeField]
		private ShowKeypadButton _buttonMax;

		private TableTypeId _siNo;

		public UnityEvent<long> OnChangeMin = new UnityEvent<long>();

		public UnityEvent<long> OnChangeMax = new UnityEvent<long>();

		public long Min => _buttonMin.Info.Current;

		public long Max => _buttonMax.Info.Current;

		public TableTypeId Restriction => _siNo;

		private void Start()
		{
			_buttonMin.onComplete.AddListener(delegate(long value)
			{
				OnChangeMin?.Invoke(value);
			});
			_buttonMax.onComplete.AddListener(delegate(long value)
			{
				OnChangeMax?.Invoke(value);
			});
		}

		public void DoReset()
		{
			_buttonMin.ToMin();
			_buttonMax.ToMax();
		}

		/// <summary>
		/// Moves both bounds to the minimum, collapsing the range to its lowest value, whereas
		/// DoReset spans the full minimum-to-maximum range.
		/// </summary>
		public void DoRestrictAll()
		{
			_buttonMin.ToMin();
			_buttonMax.ToMin();
		}

		public void SetInfos(UISimpleKeyPad_Number.Info min, UISimpleKeyPad_Number.Info max)
		{
			_buttonMin.SetKeyPadInfo(min);
			_buttonMax.SetKeyPadInfo(max);
		}

		public void SetSiNo(TableTypeId siNo)
		{
			_siNo = siNo;
			GameVariant2 variant = PokerGameExtensions.GetVariant(_siNo);
			GameSessionKind tourKind = PokerGameExtensions.GetTourKind(_siNo);
			// Tournament kinds show the tour-kind label; every other kind shows the game variant's
			// label.
			_header.text = PokerGameExtensions.IsTournamentKind(tourKind) ? PokerGameExtensions.GetTourKindLabel(tourKind) : PokerGameExtensions.GetVariantGameLabel(variant);
			var color = ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfile(variant, tourKind, true, true);
			// The palette's text colour is parsed as hex, with opaque black passed as the
			// fallback.
			_header.color = NumberFormatting.ParseHexColor(color.COMMON_TEXT, "#000000FF");
		}
	}
}
