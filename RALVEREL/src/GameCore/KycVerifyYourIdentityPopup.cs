/*
 * Binds an identity-verification form to the account's KYC model. The three text inputs are bound
 * two-way, so typing updates the model and model changes refill the fields. Country and birth date
 * are shown one-way and change only through their button commands. The country code goes into the
 * Country property, whose setter updates the flag and the displayed name.
 */
using System;
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class KycVerifyYourIdentityPopup : FullPopup<FullscreenPopupArgs>
	{
		protected override void OnCreateBindings(BindingSet<PopupBase<FullscreenPopupArgs>, FullscreenPopupArgs> bindingSet)
		{
			// Calling the base first keeps the bindings that the base popup sets up.
			base.OnCreateBindings(bindingSet);
			// onValueChanged is the event that pushes each edit back into FullName.
			bindingSet.Bind(this._fullNameArea.InputField).For(v => v.text, v => v.onValueChanged).To<ObsProperty<string> >(vm => vm.Account.KycModel.FullName).TwoWay();
			// The binding targets this popup's Country property rather than a widget, so each
			// change to CountryCode runs the setter below.
			bindingSet.Bind<KycVerifyYourIdentityPopup>(this).For<string>(v => v.Country).To<ObsProperty<string> >(vm => vm.Account.KycModel.CountryCode).OneWay();
			bindingSet.Bind(this._address1Area.InputField).For(v => v.text, v => v.onValueChanged).To<ObsProperty<string> >(vm => vm.Account.KycModel.Address1).TwoWay();
			bindingSet.Bind(this._address2Area.InputField).For(v => v.text, v => v.onValueChanged).To<ObsProperty<string> >(vm => vm.Account.KycModel.Address2).TwoWay();
			bindingSet.Bind(this._birthDateArea).For(v => v.text).To<ObsProperty<string> >(vm => vm.Account.KycModel.BirthDate).OneWay();
			bindingSet.Bind(this._buttonCountry).For(v => v.onClick).To<SimpleCommand>(vm => vm.ClickCountryCommand).OneWay();
			bindingSet.Bind(this._buttonBirthDate).For(v => v.onClick).To<SimpleCommand>(vm => vm.ClickBirthDayCommand).OneWay();
			bindingSet.Bind(this._guideObj).For(v => v.Active).To<ObsProperty<bool> >(vm => vm.ShowGuide).OneWay();
			bindingSet.Bind(this._buttonNext).For(v => v.onClick).To<SimpleCommand>(vm => vm.ClickNextCommand).OneWay();
		}

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.KYCVerifyYourIdentity;
			}
		}

		public string Country
		{
			get
			{
				return this._country;
			}
			set
			{
				this._country = value;
				// The flag is set before the null check, so it still updates when the country list
				// has not been loaded.
				this._flag.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(this._country);
				// With no country list loaded, the country text keeps its previous value.
				if (FSMonoSingleton<DataManager>.Instance.countryInfos == null)
					return;
				CountryInfo countryInfo;
				// A code missing from the list shows the localized unknown-country label.
				this._countryArea.text = FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(this._country, out countryInfo) ? countryInfo.Name : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
			}
		}

		[SerializeField]
		[Space]
		private GGInputArea _fullNameArea;
		[SerializeField]
		private GGDisplayArea _countryArea;
		[SerializeField]
		private Button _buttonCountry;
		[SerializeField]
		private Image _flag;
		[SerializeField]
		private GGInputArea _address1Area;
		[SerializeField]
		private GGInputArea _address2Area;
		[SerializeField]
		private GGDisplayArea _birthDateArea;
		[SerializeField]
		private Button _buttonBirthDate;
		[SerializeField]
		private GameObjectWrapper _guideObj;
		[SerializeField]
		private Button _buttonNext;
		private string _country;
	}
}
