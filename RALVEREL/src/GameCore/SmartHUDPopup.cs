/*
 * Shows a centered player-profile popup driven by a PlayerProfilePanel view model. When the view
 * model changes, each child view in the view holder and the edit view receives either the whole
 * panel or one of its sub-models. Data bindings then keep the chat and avatar block toggles in
 * two-way sync with the edited user, show the kick-out object while kicking out is enabled, and
 * route button clicks to commands. A click on the avatar reaches the NFT profile command only when
 * the avatar is of the Nft tier.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SmartHUDPopup : CenterPopup<PlayerProfilePanel>
    {
        [SerializeField]
        private SmartHUDPopupViewHolder _viewHolder;

        [SerializeField]
        private Button _buttonAvatar;
        [SerializeField]
        private Toggle _toggleBlockChat;
        [SerializeField]
        private Toggle _toggleBlockAvatar;
        [SerializeField]
        private SmartHUDEditView _editView;
        [SerializeField]
        private GameObjectWrapper _kickOutGo;
        [SerializeField]
        private Button _kickOutButton;

        /// <summary>
        /// Raised only by QuestAvatar and bound to ClickNFTProfileCommand, so the command runs only
        /// through this event.
        /// </summary>
        public readonly UnityEvent onClickNFTProfile = new UnityEvent();

        protected override void Start()
        {
            base.Start();
            _buttonAvatar.onClick.AddListener(QuestAvatar);
        }

        public override PopupType2 PopupType => PopupType2.InGameSmartHUDProfile;

        /// <summary>
        /// Any avatar tier other than Nft makes a click on the avatar button a no-op.
        /// </summary>
        private void QuestAvatar()
        {
            if (_viewHolder.UiAvatar.AvatarType == MembershipTier.Nft)
            {
                onClickNFTProfile?.Invoke();
            }
        }

        protected override void onChangeViewModel(PlayerProfilePanel vm)
        {
            base.onChangeViewModel(vm);
            _viewHolder.UiAvatar.SetViewModel(vm.AvatarModel);
            _viewHolder.UiVpip.SetViewModel(vm.VpipModel);
            _viewHolder.NicknameHistory.SetViewModel(vm);
            _viewHolder.NicknameHistoryDropDown.SetViewModel(vm.NicknameHistory);
            _viewHolder.GameType.SetViewModel(vm);
            _viewHolder.GameTypeDropDown.SetViewModel(vm.GameTypeDropDown);
            _viewHolder.Preflop.SetViewModel(vm);
            _viewHolder.MyHistoryView.SetViewModel(vm);
            _viewHolder.PrizeView.SetViewModel(vm);
            _viewHolder.PrizeGuideDropDown.SetViewModel(vm.PrizeGuide);
            _editView.SetViewModel(vm);
        }

        protected override void OnCreateBindings(BindingSet<PopupBase<PlayerProfilePanel>, PlayerProfilePanel> set)
        {
            base.OnCreateBindings(set);
            // Each toggle has two bindings: one keeps isOn and the user flag in step in both
            // directions, and the other also passes the new bool to the toggle command on every
            // value change.
            set.Bind(_toggleBlockChat)
                .For(v => v.isOn, v => v.onValueChanged)
                .To(vm => vm.EditUser.ChatBlocked)
                .TwoWay();
            set.Bind(_toggleBlockChat)
                .For(v => v.onValueChanged)
                .To<bool>(vm => vm.EditUser.ToggleChatBlock);
            set.Bind(_toggleBlockAvatar)
                .For(v => v.isOn, v => v.onValueChanged)
                .To(vm => vm.EditUser.AvatarBlocked)
                .TwoWay();
            set.Bind(_toggleBlockAvatar)
                .For(v => v.onValueChanged)
                .To<bool>(vm => vm.EditUser.ToggleAvatarBlock);
            set.Bind(this).For(v => v.onClickNFTProfile).To(vm => vm.ClickNFTProfileCommand).OneWay();
            // One-way: the view model drives the object's active state, and the object never
            // writes back.
            set.Bind(_kickOutGo).For(v => v.Active).To(vm => vm.EditUser.KickOutEnabled).OneWay();
            set.Bind(_kickOutButton).For(v => v.onClick).To(vm => vm.EditUser.KickOutCommand).OneWay();
        }
    }
}
