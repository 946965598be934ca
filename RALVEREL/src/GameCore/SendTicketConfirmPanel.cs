/*
 * Shows the confirm step of the ticket-sending popup: the club chip, either one member row or a
 * member count, the cost formula and total, the ticket title, the expiry date, the multi-day stage
 * and a confirm button. When the panel opens it slides in from the right. When an open animator is
 * present, hiding waits until that animator's out animation has ended. Display data reaches the
 * panel through the bindings in BindRowFields. The club chip instead gets its view model handed
 * over in ApplyDataContext.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class SendTicketConfirmPanel : PanelScrollBase<TicketSendViewModel>
    {
        #region Components

        [SerializeField] private MyClubChipView _clubChip;
        [SerializeField] private Button _confirmButton;
        [Header("Member")]
        [SerializeField] private GameObjectWrapper _singleMemberGo;
        /// <summary>
        /// FormerlySerializedAs lets Unity load values saved under the field name _multiMemberGo
        /// into this field.
        /// </summary>
        [SerializeField] [FormerlySerializedAs("_multiMemberGo")]
        private RectTransform _multiMemberTrans;
        [SerializeField] private SendTicketConfirmItemView _singleItemView;
        [SerializeField] private Text _selectMemberCountText;
        [Header("Coast")]
        [SerializeField] private Text _formulaText;
        [SerializeField] private Text _totalBuyInText;
        [Header("Ticket")]
        [SerializeField] private Text _ticketTitleResize;
        [SerializeField] private Text _expireDateText;
        [SerializeField] private GameObjectWrapper _multiDayGo;
        [SerializeField] private Text _multiDayText;
        
        private bool _isMultiMember = false;
        public bool IsMultiMember
        {
            get
            {
                return _isMultiMember;
            }
            set
            {
                _isMultiMember = value;
                // The multi-member block stays active and is only moved: y -180 places it in view,
                // and y 3000 places it far outside the panel.
                _multiMemberTrans.anchoredPosition = _isMultiMember ? new Vector3(0f, -180f) : new Vector3(0f, 3000);
            }
        }

        #endregion

        public override string PanelName
        {
            get
            {
                // The panel's name is the enum member's name as a string, which identifies this
                // step within SendTicketPopup2.
                return SendTicketPopup2.SendTicketPanel.Confirm.ToString();
            }
        }

        private void Awake()
        {
            // Without that animator, no listener is added here and hiding is left to the base
            // class.
            if (gameObject.TryGetComponent<FullScreenPanelOpenAnimator>(out var animator))
                animator.onOutEnd.AddListener(base.OnHidePanel);
        }
        
        protected override void OnShowPanel(int delta)
        {
            base.OnShowPanel(delta);

            var pos = transform.localPosition;
            // The panel starts one layout width to the right and then tweens to x 0 over 0.17493
            // seconds. For example, with an AdjustSize.x of 1080 it slides from 1080 to 0.
            pos.x = LayoutManager.CurrentStyle.AdjustSize.x;
            transform.localPosition = pos;
            transform.DOLocalMoveX(0f, 0.17493f);
        }

        protected override void BindRowFields(BindingSet<ViewBase<TicketSendViewModel>, TicketSendViewModel>
            set)
        {
            // The base bindings are set up first, and these bindings are added after them.
            base.BindRowFields(set);
    
            // Multi-member mode is on exactly when there is no single-member model.
            set.Bind(this)
                .For(v => v.IsMultiMember)
                .ToExpression(vm => vm.SingleMemberModel == null)
                .OneWay();
            
            set.Bind(_singleItemView)
                .For(v => v.ItemModel)
                .To(vm => vm.SingleMemberModel)
                .OneWay();
            
            set.Bind(_selectMemberCountText)
                .For(v => v.text)
                .To(vm => vm.SelectMemberCount)
                .OneWay();
            
            // The formula is the buy-in chip display, then an x, then the localized member-limit
            // label. String.Format fills that label with SelectMemberCount as argument 0.
            set.Bind(_formulaText)
                .For(v => v.text)
                .ToExpression(vm => $"{vm.BuyInChip.Display}x{String.Format(Singleton2<LocalizationManager>.Instance.Translate("label_club_membership_member_limit"), vm.SelectMemberCount)}")
                .OneWay();
            
            set.Bind(_totalBuyInText)
                .For(v => v.text)
                .To(vm => vm.TotalBuyInChip.Display)
                .OneWay();
            
            set.Bind(_ticketTitleResize)
                .For(v => v.text)
                .To(vm => vm.TicketTitle)
                .OneWay();
            
            // The LocalTime formatter turns ExpireDate into text shown in local time.
            set.Bind(_expireDateText)
                .For(v => v.text)
                .ToExpression(vm => vm.ExpireDate)
                .WithConversion(FormatterRegistry.LocalTime)
                .OneWay();
            
            // The multi-day group is shown only when the stage is not none. The line below turns
            // the stage into its text with the TicketMultiDay formatter.
            set.Bind(_multiDayGo)
                .For(v => v.Active)
                .ToExpression(vm => vm.MultiDayStep != DayStage.none)
                .OneWay();
            
            set.Bind(_multiDayText)
                .For(v => v.text)
                .To(vm => vm.MultiDayStep)
                .WithConversion(FormatterRegistry.TicketMultiDay)
                .OneWay();
            
            set.Bind(_confirmButton)
                .For(v => v.onClick)
                .To(vm => vm.ConfirmCommand);
        }

        protected override void ApplyDataContext(TicketSendViewModel model)
        {
            base.ApplyDataContext(model);
            
            // The chip view model is set each time a data context is applied rather than bound.
            // The chip therefore shows the ClubChipVM that the model holds at that moment.
            _clubChip.SetViewModel(model.ClubChipVM);
        }
    }
}
