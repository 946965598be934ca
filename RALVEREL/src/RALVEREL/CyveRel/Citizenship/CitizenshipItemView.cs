/*
 * Draws one row of a country selection list. BindRowFields binds the row's data one way onto the
 * view's properties. Setting CountryCode loads the flag sprite and looks up the country name. IsOn
 * and State are pushed into the animator parameters IS_ON and STATE. Button clicks run the row's
 * ClickCommand.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Citizenship
{
    /// <summary>
    /// 국가 선택 아이템 1칸
    /// </summary>
    public class CitizenshipItemView : LoxodonOSAScrollItemFixedView<StatusItemView>
    {
        [SerializeField] Button _button;
        [SerializeField] Animator _animator;
        [SerializeField] Image _flagImage;
        [SerializeField] Text _nameText;

        /// <summary>
        /// Parameter names are hashed once, so the setters pass ints to the animator instead of
        /// strings.
        /// </summary>
        static readonly int On = Animator.StringToHash("IS_ON");
        static readonly int State1 = Animator.StringToHash("STATE");
        
        private bool _isOn;
        public bool IsOn
        {
            get => _isOn;
            set
            {
                _isOn = value;
                _animator.SetBool(On, _isOn);
            }
        }

        private int _state;
        public int State
        {
            get => _state;
            set
            {
                _state = value;
                _animator.SetInteger(State1, _state);
            }
        }

        private string _countryCode;
        public string CountryCode
        {
            get => _countryCode;
            set
            {
                _countryCode = value;
                _flagImage.sprite = RALVEREL.FSMonoSingleton<RALVEREL.SpriteAtlasUGUIManager>.Instance.GetFlagSprite(_countryCode);
                
                // If countryInfos is not loaded, the name text keeps its previous value even
                // though the flag has already changed.
                if (FSMonoSingleton<DataManager>.Instance.countryInfos != null)
                {
                    CountryInfo r;
                    // A code with no entry shows the localized unknown-country label instead of a
                    // name.
                    _nameText.text = FSMonoSingleton<DataManager>.Instance.countryInfos.TryGetByCode(_countryCode, out r) ? r.Name : Singleton2<LocalizationManager>.Instance.Translate("label_country_unknown");
                }
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<StatusItemView>, StatusItemView> bindingSet)
        {
            // All bindings are OneWay, so the view never writes back into the row's data.
            bindingSet.Bind(this).For(v => v.CountryCode).To(vm => vm.Data.citizenship).OneWay();
            bindingSet.Bind(this).For(v => v.IsOn).To(vm => vm.IsSelect).OneWay();
            bindingSet.Bind(this).For(v => v.State).To(vm => vm.State).OneWay();
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand).OneWay();
        }
    }
}
