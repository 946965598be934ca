/*
 * Shows a club's jackpot banner in an on or off state, each with its own currency display.
 * Bindings push the view model's UseJackpot and JackpotPool into IsOn and Currency, and each
 * setter redraws through UpdateBtn, which needs the club number captured from the data context to
 * look up the currency symbol. The Set methods write the fields directly and redraw through
 * variant refresh routines that pass different arguments to the currency displays.
 */
using UnityEngine;
using Loxodon.Framework.Views;

namespace RALVEREL
{
    public class BBJBanner : ViewBase<ClubActionButton>
    {
        private bool _isOn;
        private long _currency;
        private int _clubNo;

        [SerializeField] private UnityEngine.UI.Button _button;
        [SerializeField][Header("On")] private GameObject _onObj;

        [SerializeField] private BBJCurrency _onCurrency;
        [Header("Off")][SerializeField] private GameObject _offObj;

        [SerializeField] private BBJCurrency _offCurrency;
        public bool IsOn
        {
            get { return _isOn; }
            set
            {
                _isOn = value;
                UpdateBtn();
            }
        }
        public long Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                UpdateBtn();
            }
        }

        /// <summary>
        /// Read only when bindings are built, so changing it afterwards neither adds nor removes
        /// the click binding.
        /// </summary>
        [UnityEngine.SerializeField] private bool _clickable = true;

        public void SetIsOnFlag(bool value)
        {
            _isOn = value;
            refreshJackpot();
        }

        public void SetCurrencyValue(long value)
        {
            _currency = value;
            refreshJackpot();
        }

        public void SetIsOnLive(bool value)
        {
            _isOn = value;
            refreshJackpot2();
        }

        protected override void ApplyDataContext(ClubActionButton viewModel)
        {
            base.ApplyDataContext(viewModel);

            // Stored before redrawing because every refresh looks up the currency symbol by this
            // club number.
            _clubNo = viewModel.Club.ClubNo;
            UpdateBtn();
        }

        protected override void BindRowFields(Loxodon.Framework.Binding.Builder.BindingSet<ViewBase<ClubActionButton>, ClubActionButton> bindingSet)
        {
            bindingSet.Bind(this).For(v => v.IsOn).To(vm => vm.Club.Jackpot.UseJackpot).OneWay();
            bindingSet.Bind(this).For(v => v.Currency).To(vm => vm.Club.Jackpot.JackpotPool).OneWay();
            if (_clickable)
            {
                bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand).OneWay();
            }
            UpdateBtn();
        }


        private void UpdateBtn()
        {
            // Exactly one of the two objects is active, matching _isOn.
            _onObj.SetActive(_isOn);
            _offObj.SetActive(!_isOn);

            string UnitStr = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo));
            // Only the visible side's display is updated, so the hidden one keeps whatever amount
            // it last showed.
            if (IsOn)
            {
                _onCurrency.SetCurrency(_currency, UnitStr, true);
            }
            else
            {
                _offCurrency.SetCurrency(_currency, UnitStr, false);
            }
        }

        private void refreshJackpot()
        {
            _onObj.SetActive(_isOn);
            _offObj.SetActive(!_isOn);

            // Unlike UpdateBtn, this passes ItemKind.none for the unit and true to the off display
            // as well.
            string UnitStr = NumberFormatting.GetChipSubtitle(ItemKind.none, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo));
            if (IsOn)
            {
                _onCurrency.SetCurrency(_currency, UnitStr, true);
            }
            else
            {
                _offCurrency.SetCurrency(_currency, UnitStr, true);
            }
        }

        private void refreshJackpot2()
        {
            // Here the off object is shown only when _isOn is false, the opposite of the on object.
            bool isOn = true;
            _onObj.SetActive(_isOn);
            _offObj.SetActive(_isOn != isOn);

            // Passes false to whichever display is visible, so neither side gets the true flag
            // UpdateBtn gives the on display.
            string UnitStr = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo));
            if (IsOn)
            {
                _onCurrency.SetCurrency(_currency, UnitStr, false);
            }
            else
            {
                _offCurrency.SetCurrency(_currency, UnitStr, false);
            }
        }
    }
}
