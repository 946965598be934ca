/*
 * Renders one club trade record row in a scrolling list. Bindings fill the amount, date, chip icon
 * and member club label from the view model, and binding Data to RecodeItemData routes each new
 * trade through SetCounterRecodeItemPlayerView, which sets the red and green markers, their
 * direction flip and the ticket icon by hand. The avatar is set separately when the data context
 * is applied.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CounterRecodeItemPlayerView : LoxodonOSAScrollItemFixedView<RecodeItemViewModel>
    {
        [SerializeField] private UIAvatar _avatarLeftUi;
        [SerializeField] private Text _recordDateText;
        [SerializeField] private Text _recordChipsText;
        [SerializeField] private Image _chipTypeImage;
        [SerializeField] private Image _ticketImage;
        [SerializeField] private GameObject _redGo, _greenGo;

        [SerializeField] private GameObjectWrapper _memberClubGo;
        [SerializeField] private Text          _memberClubText;

        private ClubTradeRequest _recodeItemData;

        /// <summary>
        /// The setter refreshes the row on every assignment, including the one-way binding from
        /// vm.Data.
        /// </summary>
        public ClubTradeRequest RecodeItemData { get { return _recodeItemData; } set { _recodeItemData = value; SetCounterRecodeItemPlayerView(value); } }
        
        protected override void BindRowFields(BindingSet<ViewBase<RecodeItemViewModel>, RecodeItemViewModel> bindingSet)
        {
            bindingSet.Bind<CounterRecodeItemPlayerView>(this).For<ClubTradeRequest>(v => v.RecodeItemData).To(vm => vm.Data).OneWay();
            bindingSet.Bind(_recordChipsText).For(v => v.text).ToExpression( vm => NumberFormatting.FormatSignedChipsByType(vm.Club.ClubNo, vm.Data.Trade.plus_or_minus, vm.Data.Trade.change_balance)).OneWay();
            bindingSet.Bind(_recordDateText).For(v => v.text).ToExpression(vm=>vm.Club.Converters.Time_YYMMDDHHMMSS_Dash.Convert(vm.Data.Trade.date)).OneWay();
            bindingSet.Bind(_chipTypeImage).For(v=>v.sprite).To(vm=>vm.Data.Trade.is_agent_balance).WithConversion(FormatterRegistry.ChipImage).OneWay();
            bindingSet.Bind(_memberClubText).For(v => v.text).To(vm => vm.MemberClubName).OneWay();
            // The club label is shown only when MemberClubName has non-whitespace text.
            bindingSet.Bind(_memberClubGo).For(v => v.Active).ToExpression(vm => !string.IsNullOrWhiteSpace(vm.MemberClubName)).OneWay();
        }
        
        protected override void ApplyDataContext(RecodeItemViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);
            _avatarLeftUi.SetViewModel(viewModel.Member);
        }

        private void SetCounterRecodeItemPlayerView(ClubTradeRequest item)
        {
            _recodeItemData = item;

            ClubPackets._s_club_trade_data serverData = _recodeItemData.Trade;

            // With no trade data the markers and ticket icon are hidden, while the chip type image
            // keeps its previous visibility.
            if (serverData == null)
            {
                _redGo.SetActive(false);
                _greenGo.SetActive(false);
                _ticketImage.gameObject.SetActive(false);
            }
            else
            {
                bool isPostPosting = serverData.trade_ty == TransferAction2.send_out;
                // A plus_or_minus of 2 shows the red marker; any other value shows green.
                bool isRedPlus     = serverData.plus_or_minus == 2;

                // Mirrors the markers' parent horizontally, scale (-1, 1, 1), for every trade type
                // other than send_out.
                _redGo.transform.parent.localScale = isPostPosting ? Vector3.one : new Vector3(-1f, 1f, 1f);
                _redGo.SetActive(isRedPlus);
                _greenGo.SetActive(!isRedPlus);
                _ticketImage.gameObject.SetActive(serverData.is_ticket);


                if (_ticketImage.gameObject.activeSelf)
                {
                    // Inside this branch is_ticket is already true, so the sprite depends only on
                    // the trade type: send_out gets the normal ticket icon, anything else the
                    // expired one.
                    _ticketImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", (serverData.is_ticket && serverData.trade_ty == TransferAction2.send_out) ? "ggi_icon_mtt_ticket_s" : "ggi_icon_mtt_ticket_s_expire");
                    _ticketImage.SetNativeSize();
                }

                // Ticket rows show the ticket icon in place of the chip type image.
                _chipTypeImage.gameObject.SetActive(!serverData.is_ticket);
            }
        }
    }
}
