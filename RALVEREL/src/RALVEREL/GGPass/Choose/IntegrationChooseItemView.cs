/*
 * Draws one row of a choose list bound to ChooseItemViewModel. The model's selection flows one way
 * into IsSelect, which drives the animator's IsOn parameter. Name, avatar and the rename marker
 * are read once at binding. A button click runs the model's ClickCommand.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel.Choose
{
    public class IntegrationChooseItemView : LoxodonOSAScrollItemFixedView<ChooseItemViewModel>
    {
        /// <summary>
        /// The hash is computed once and shared by every row, so SetBool avoids a string lookup on
        /// each call.
        /// </summary>
        private static readonly int IsOn = Animator.StringToHash("IsOn");

        [SerializeField] private Text _nickNameText;
        [SerializeField] private Animator _isOnAnimator;

        [SerializeField] private UIAvatar _avatar;
        
        [SerializeField] private Button _button;
        [SerializeField] private GameObjectWrapper _changeNameGo;
        public bool _isSelect;
        public bool IsSelect
        {
            get => _isSelect;
            set
            {
                _isSelect = value;
                _isOnAnimator.SetBool(IsOn, _isSelect);
            }
        }
        
        protected override void BindRowFields(BindingSet<ViewBase<ChooseItemViewModel>, ChooseItemViewModel> bindingSet)
        {
            // OneWay means setting IsSelect on the view never writes back into the model.
            bindingSet.Bind<IntegrationChooseItemView>(this).For(v => v.IsSelect).To(vm => vm.IsSelect)
                .OneWay();
            bindingSet.Bind(_nickNameText).For(v => v.text).To(vm => vm.Data.nickName)
                .OneTime();
            bindingSet.Bind(_avatar).For(v => v.ProfileImageData).To(vm => vm.ProfileImageData)
                .OneTime();
            // The rename marker is shown only when Option equals 1, and it is read once when bound.
            bindingSet.Bind(_changeNameGo).For(v => v.Active).ToExpression(vm => vm.Data.Option == 1)
                .OneTime();
            
            bindingSet.Bind(_button).For(v => v.onClick).To(vm => vm.ClickCommand);
        }

        /// <summary>
        /// Reapplies the stored selection when the row is enabled again, so the animator shows the
        /// right state even if it was reset while the row was inactive.
        /// </summary>
        private void OnEnable()
        {
            _isOnAnimator.SetBool(IsOn, _isSelect);
        }
    }
}
