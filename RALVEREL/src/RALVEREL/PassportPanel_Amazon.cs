/*
 * Drives an Amazon gift redeem panel whose amount comes from a filter list that Show builds the
 * first time it runs. Choosing a filter entry, editing the email field or resetting the panel all
 * end in RefreshRedeemView. That method enables the redeem button only for a positive amount
 * within the T-dollar balance and a valid email, and it swaps between the two amount texts and
 * panels. Once the base validation of the redeem-before response passes, a redeem popup opens with
 * the brand, the amount and the entered email.
 */
using UnityEngine;
using RALVEREL;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PassportPanel_Amazon : PassportPanel_Redeem
    {
        [SerializeField]
        private GGInputField _emailInput;

        [SerializeField]
        private Button _termsButton;

        [SerializeField]
        private GGTextWithIcn[] _amountTexts;

        [SerializeField]
        private GameObject[] _panelObjs;

        [SerializeField]
        private Button _filterButton;

        private FilterInfo _filterInfo;
        /// <summary>
        /// Index of the chosen filter entry, passed back to the filter popup so that it opens on
        /// the current choice.
        /// </summary>
        private int _selectFilterIdx;

        protected override bool ValidateRedeemBefore(LiveTourPackets.P_Live_Tour_Redeem_Before_RES res)
        {
            if (false == base.ValidateRedeemBefore(res)) return false;

            Singleton2<PopupManager3>.Instance.ShowLiveEventRedeemPopup(_brand, _redeemAmount, string.Empty, _emailInput.text);

            return true;
        }

        protected override void ResetRedeemState()
        {
            // Selects the first filter entry, which also resets _redeemAmount and refreshes the
            // view, so _filterInfo must already be loaded by Show.
            OnFilterSelected(0);
        }

        protected override void Start()
        {
            base.Start();

            _brand = PaymentProvider.amazon;
            _redeemTitle = "title_amazon_gift_redeem";

            _filterButton.onClick.AddListener(OnClickFilter);
            _termsButton.onClick.AddListener(OnClickSeeFullTerms);
            _emailInput.onValueChanged.AddListener(OnEmailChanged);
        }

        void OnEmailChanged(string str)
        {
            RefreshRedeemView();
        }

        void OnFilterSelected(int idx)
        {
            _selectFilterIdx = idx;
            // The entry's etc value is the redeem amount: for example, an etc of 25 sets
            // _redeemAmount to 25.
            _redeemAmount = (long)_filterInfo.data[idx].etc;

            RefreshRedeemView();
        }

        void OnClickFilter()
        {
            Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnFilterSelected, ThemeMode.Light);
        }

        protected override void RefreshRedeemView()
        {
            // The amount is affordable when it equals the balance too, so an amount of 50 with a
            // balance of 50 passes.
            bool brPossible = _redeemAmount <= Singleton2<UserAccount>.Instance.GetTDollarBalance();
            //Interactable 처리
            _redeemButton.interactable = 0 < _redeemAmount && brPossible
                                            && NumberFormatting.IsValidEmail(_emailInput.text);

            // Index 0 of both arrays is the affordable state and index 1 the unaffordable one, so
            // each array needs at least two entries.
            _amountTexts[brPossible ? 0 : 1].SetText(NumberFormatting.FormatSignedChips(_redeemAmount, false, ScalingMode.NotScaled), 700, 165);

            _panelObjs[0].SetActive(brPossible);
            _panelObjs[1].SetActive(!brPossible);
        }

        public override void Show()
        {
            // Builds the filter list once and gives every entry the same T-dollar icon before
            // base.Show runs.
            if(_filterInfo == null)
            {
                _filterInfo = FilterBuilder.GetFilterInfo(DataCategory.BrandAmazon);
                foreach(var data in _filterInfo.data)
                {
                    data.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("NoCompress", "ggi_icon_Tdollar_S_Re");
                }
            }

            base.Show();
        }

        public void OnClickSeeFullTerms()
        {
            ApiClient.OpenExternalUrl("https://www.amazon.com/gp/help/customer/display.html?nodeId=3122091");
        }
    }
}
