/*
 * Displays one row of a club chip-trade record list as a data-bound scroll item. Binding the row's
 * trade request to RecodeItemData makes its setter run whenever the row data changes, and that
 * setter decides which widgets are visible and picks the direction, colour and ticket icon. The
 * other bindings fill the chip text, date, chip sprite and member club name directly.
 * ApplyDataContext gives the manager and member view models to the two avatars after the base
 * class applies the context.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Binding.Converters;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CounterRecodeItemView : LoxodonOSAScrollItemFixedView<RecodeItemViewModel>
    {
        #region Serialized Fields
        [SerializeField]
        UIAvatar _avatarLeftUi;
        [SerializeField]
        UIAvatar _avatarRightUi;
        [SerializeField]
        Text _recordDateText;
        [SerializeField]
        Text _recordChipsText;
        [SerializeField]
        Image _chipTypeImage;
        [SerializeField]
        Image _ticketImage;
        [SerializeField]
        GameObject _redGo;       
        [SerializeField]
        GameObject _greenGo;
        [SerializeField]
        GameObjectWrapper _memberClubGo;
        [SerializeField]
        Text _memberClubText;
        #endregion
        #region Fields
        /// <summary>
        /// Last trade request pushed in by the binding, kept so the getter can return it.
        /// </summary>
        ClubTradeRequest _recodeItemData;
        #endregion

        #region Public Properties
        public ClubTradeRequest RecodeItemData
        {
            get => _recodeItemData;
            set
            {
                _recodeItemData = value;

                var data= _recodeItemData?.Trade;
                // A missing trade, a trade type of none or a sign value of 0 counts as an empty
                // row. Every record widget is hidden and the club text is cleared, so a recycled
                // row shows nothing from its previous data.
                if (data == null || data.trade_ty == TransferAction2.none || data.plus_or_minus== 0)
                {
                    _redGo.SetActive(false);                   
                    _greenGo.SetActive(false);
                    _ticketImage.gameObject.SetActive(false);
                    _recordChipsText.gameObject.SetActive(false);
                    _recordDateText.gameObject.SetActive(false);
                    _chipTypeImage.gameObject.SetActive(false);
                    _memberClubText.text = string.Empty;
                }
                else
                {
                    // These are two separate flags. The trade type decides whether the indicator's
                    // parent is mirrored horizontally, and a sign value of 2 shows the red
                    // indicator while any other nonzero value shows the green one.
                    var plusFlag = data.trade_ty == TransferAction2.send_out;
                    var plus_flag = data.plus_or_minus == 2;
                  
                    _redGo.transform.parent.localScale = plusFlag ? Vector3.one : new Vector3(-1, 1, 1);
                    _redGo.SetActive(plus_flag);
                    _greenGo.SetActive(!plus_flag);

                    _ticketImage.gameObject.SetActive(data.is_ticket);
                    if (_ticketImage.gameObject.activeSelf)
                    {
                        // The ticket image is only active when is_ticket is true, so this choice
                        // reduces to the trade type: send_out gives the normal ticket sprite and
                        // anything else gives the expire variant.
                        _ticketImage.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load",
                            data.is_ticket && data.trade_ty== TransferAction2.send_out? "ggi_icon_mtt_ticket_s" : "ggi_icon_mtt_ticket_s_expire");
                        _ticketImage.SetNativeSize();
                    }
                    _recordChipsText.gameObject.SetActive(true);
                    _recordDateText.gameObject.SetActive(true);
                    // A ticket replaces the chip-type icon, so only one of the two is shown.
                    _chipTypeImage.gameObject.SetActive(!data.is_ticket);
                }
            }
        }
        #endregion
        #region BindingOSAItemViewBase
        protected override void BindRowFields(BindingSet<ViewBase<RecodeItemViewModel>, RecodeItemViewModel> bindingSet)
        {
            // This one-way binding of the whole record to RecodeItemData is what drives the
            // visibility logic in the setter.
            bindingSet.Bind(this).For(v => v.RecodeItemData).To(vm => vm.Data).OneWay();
            bindingSet.Bind(_recordChipsText).For(v => v.text).ToExpression(vm => NumberFormatting.FormatSignedChipsByType(vm.Club.ClubNo, vm.Data.Trade.plus_or_minus, vm.Data.Trade.change_balance)).OneWay();          
            bindingSet.Bind(_recordDateText).For(v => v.text).To(vm => vm.Data.Trade.date).WithConversion(FormatterRegistry.LocalTime).OneWay();
            bindingSet.Bind(_chipTypeImage).For(v => v.sprite).To(vm => vm.Data.Trade.is_agent_balance).WithConversion(FormatterRegistry.ChipImage).OneWay();
            bindingSet.Bind(_memberClubText).For(v => v.text).To(vm => vm.MemberClubName).OneWay();
            bindingSet.Bind(_memberClubGo).For(v => v.Active).ToExpression(vm => !string.IsNullOrWhiteSpace(vm.MemberClubName)).OneWay();
          
        }
        
        #endregion

        #region BindingScrollItem
        protected override void ApplyDataContext(RecodeItemViewModel data)
        {
            base.ApplyDataContext(data);
            _avatarLeftUi.SetViewModel(data.Manager);
            _avatarRightUi.SetViewModel(data.Member);
        }
        #endregion
    }
}
