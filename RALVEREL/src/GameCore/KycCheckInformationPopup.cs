/*
 * Read-only popup that shows the KYC details held in the view model's Account.KycModel. Fields are
 * bound one-way through Loxodon bindings, and the layout items come from the view model. The
 * country code goes through the Country property, which sets both the flag sprite and a country
 * name. The confirm button is bound to ClickConfirmCommand.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Newtonsoft.Json;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using NetAction = System.Action<string, byte[], int>;

namespace RALVEREL
{
    public class KycCheckInformationPopup :
        FullPopup<KycUploadViewModel>
    {
        [SerializeField]
        private GGDisplayArea _fullNameArea;
        [SerializeField]
        private GGDisplayArea _countryArea;
        [SerializeField]
        private Image _countryFlag;
        [SerializeField]
        private GGDisplayArea _address1Area;
        [SerializeField]
        private GGDisplayArea _address2Area;
        [SerializeField]
        private GGDisplayArea _dateOfBirthArea;
        [SerializeField]
        private LoxodonLayoutItemHolder _layout;
        [SerializeField]
        private Button _confirmButton;

        string _country;
        public string Country
        {
            get => _country;
            set
            {
                _country = value;
                _countryFlag.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(_country);
                // If country info has not been loaded yet, the flag still updates but the country
                // name text is left as it was.
                if (FSMonoSingleton<DataManager>.Instance.countryInfos != null)
                {
                    // A code that is missing from the country list shows the translated
                    // "label_country_unknown" label instead of a name.
                    _countryArea.text = FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(_country, out var country)
                        ? country.Name
                        : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
                }
            }
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<KycUploadViewModel>, 
            KycUploadViewModel> bindingSet)
        {
            // The base bindings are created before this popup's own bindings.
            base.OnCreateBindings(bindingSet);

            bindingSet.Bind(_layout).For(v => v.Items).To(vm => vm.Items).OneWay();

            bindingSet.Bind(_fullNameArea).For(v => v.text).To(vm => vm.Account.KycModel.FullName).OneWay();
            // The code is bound to this popup rather than a text field, so that one value can
            // drive both the flag and the name through the Country setter.
            bindingSet.Bind(this).For(v => v.Country).To(vm => vm.Account.KycModel.CountryCode).OneWay();
            bindingSet.Bind(_address1Area).For(v => v.text).To(vm => vm.Account.KycModel.Address1).OneWay();
            bindingSet.Bind(_address2Area).For(v => v.text).To(vm => vm.Account.KycModel.Address2).OneWay();
            bindingSet.Bind(_dateOfBirthArea).For(v => v.text).To(vm => vm.Account.KycModel.BirthDate).OneWay();

            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ClickConfirmCommand).OneWay();
        }

        public override PopupType2 PopupType => PopupType2.KYCCheckInformation;
    }
}
