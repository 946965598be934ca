/*
 * Runs a club search popup with a club ID field and a referrer ID field that share one numeric
 * keypad. Awake hooks focus, clear and keypad-change events, focuses the club ID field and
 * disables search. Focusing a field unfocuses the other and sizes the keypad to that field, keypad
 * values go to whichever field is focused, and search is enabled only while the club ID is fully
 * entered. A search sends both values to the network sender and then clears the fields.
 */
using RALVEREL;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Lobby_Search_Club_Popup : FullPopupMonoBehaviour
	{
		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ClubSearch;
			}
		}

		/// <summary>
		/// Prefills both fields from the popup parameters "club_id" and "referrer_id". The search
		/// button state is then recomputed, because Awake left it disabled.
		/// </summary>
		public override bool ShowPopup()
		{
			this._clubIdArea.KeyPadField.text = this._vParam.GetString("club_id");
			this._referrerIdArea.KeyPadField.text = this._vParam.GetString("referrer_id");
			this._search_club_btn.interactable = this._clubIdArea.KeyPadField.FullyEntered;
			return true;
		}

		private void OnClubIdFocusChanged(bool focused)
		{
			this.HandleFocusChanged(focused, this._clubIdArea.KeyPadField, new GGKeyPadField[]
			{
				this._referrerIdArea.KeyPadField
			});
		}

		private void OnClickSearchClub()
		{
			Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
			// With an incomplete club ID, only a localized warning is shown and no request is
			// sent.
			if (!this._clubIdArea.KeyPadField.FullyEntered)
			{
				Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_input_clubname"), MessageBoxKind.Warning, -1L);
				return;
			}
			// A fully entered referrer ID gets a dash after its fourth character, so "12345678"
			// becomes "1234-5678". A partial entry, including an empty one, is sent as typed.
			string clubInviteCode = this._referrerIdArea.KeyPadField.FullyEntered ? this._referrerIdArea.KeyPadField.text.Insert(4, "-") : this._referrerIdArea.KeyPadField.text;
			// Shows a network wait popup tagged with this method's name before the request goes
			// out.
			Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickSearchClub");
			NetworkHub.Sender.JoinClubSearch(this._clubIdArea.KeyPadField.text, clubInviteCode);
			this._clubIdArea.KeyPadField.Clear();
			this._referrerIdArea.KeyPadField.Clear();
		}

		/// <summary>
		/// Clears the shared keypad only when the field being cleared has focus, so clearing the
		/// other field leaves input for the focused field in place.
		/// </summary>
		private void ClearKeyPadIfFocused(GGKeyPadField field)
		{
			if (field.IsFocused)
			{
				this._keyPad.Clear();
			}
		}

		/// <summary>
		/// Focus loss is ignored. On gain, the other fields lose focus, the keypad's minimum and
		/// maximum digit counts are both set to the field's required digit count, and the keypad
		/// display is seeded with the field's current text.
		/// </summary>
		private void HandleFocusChanged(bool focused, GGKeyPadField field, params GGKeyPadField[] otherFields)
		{
			if (!focused)
			{
				return;
			}
			foreach (GGKeyPadField ggkeyPadField in otherFields)
			{
				ggkeyPadField.SetFocus(false);
			}
			this._keyPad.min_digit = field.RequiredDigit;
			this._keyPad.max_digit = field.RequiredDigit;
			this._keyPad.UpdateUI(field.text);
		}

		private void OnClubIdClear()
		{
			this.ClearKeyPadIfFocused(this._clubIdArea.KeyPadField);
		}

		/// <summary>
		/// Writes the keypad string to each focused field. The search button is re-evaluated after
		/// every keypad change, even when only the referrer field changed.
		/// </summary>
		private void ApplyKeyPadValue(StringLongPair value, params GGKeyPadField[] fields)
		{
			foreach (GGKeyPadField ggkeyPadField in fields)
			{
				if (ggkeyPadField.IsFocused)
				{
					ggkeyPadField.text = value.StringValue;
				}
			}
			this._search_club_btn.interactable = this._clubIdArea.KeyPadField.FullyEntered;
		}

		private void OnReferrerIdClear()
		{
			this.ClearKeyPadIfFocused(this._referrerIdArea.KeyPadField);
		}

		private void OnKeyPadValueChanged(StringLongPair value)
		{
			this.ApplyKeyPadValue(value, new GGKeyPadField[]
			{
				this._clubIdArea.KeyPadField,
				this._referrerIdArea.KeyPadField
			});
		}

		private void OnReferrerIdFocusChanged(bool focused)
		{
			this.HandleFocusChanged(focused, this._referrerIdArea.KeyPadField, new GGKeyPadField[]
			{
				this._clubIdArea.KeyPadField
			});
		}

		public void OnRejectSearch()
		{
		}

		protected override void Awake()
		{
			base.Awake();
			this._search_club_btn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.OnClickSearchClub));
			this._clubIdArea.KeyPadField.onFocusChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnClubIdFocusChanged));
			this._clubIdArea.KeyPadField.onClear.AddListener(new UnityEngine.Events.UnityAction(this.OnClubIdClear));
			this._referrerIdArea.KeyPadField.onFocusChanged.AddListener(new UnityEngine.Events.UnityAction<bool>(this.OnReferrerIdFocusChanged));
			this._referrerIdArea.KeyPadField.onClear.AddListener(new UnityEngine.Events.UnityAction(this.OnReferrerIdClear));
			this._keyPad.onChangeValue.AddListener(new UnityEngine.Events.UnityAction<StringLongPair>(this.OnKeyPadValueChanged));
			// Listeners are attached before this call, so any focus event that SetFocus raises
			// already reaches OnClubIdFocusChanged and sizes the keypad.
			this._clubIdArea.KeyPadField.SetFocus(true);
			this._search_club_btn.interactable = false;
		}

		public Lobby_Search_Club_Popup()
		{
		}

		[SerializeField]
		private GGKeyPadArea _clubIdArea;

		[SerializeField]
		private GGKeyPadArea _referrerIdArea;

		[SerializeField]
		private UISimpleKeyPad_Number _keyPad;

		[SerializeField]
		private GGButtonEx3 _search_club_btn;
	}
}
