/*
 * Presents one club member row in a scrolling confirm list, with an avatar, a chip amount and a
 * selection toggle. Assigning a member binds it as the view model and shows the row, while null
 * hides the row. The three ways of assigning differ only in whether they call SetActive or
 * ApplyActiveState. Chip text follows the model one way, and the toggle and IsSelect update each
 * other.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL 
{
    public class SendTicketConfirmItemView : LoxodonOSAScrollItemFixedView<ClubMemberItem>
    {
        [SerializeField] private UIAvatar _avatar       = null;
        [SerializeField] private Toggle _selectToggle   = null;
        [SerializeField] private Text _chipText         = null;

        private ClubMemberItem _itemModel  = null;

        public ClubMemberItem ItemModel
        {
            set
            {
                _itemModel = value;
                if (_itemModel != null)
                {
                    SetViewModel(_itemModel);
                    SetActive(true);
                }
                else
                {
                    // SetViewModel is not called for null; only visibility changes.
                    SetActive(false);
                }
            }
            get { return _itemModel; }
        }

        public void AssignItemForView(ClubMemberItem value)
        {
            _itemModel = value;
            if (_itemModel != null)
            {
                SetViewModel(_itemModel);
                SetActive(true);
            }
            else
            {
                ApplyActiveState(false);
            }
        }

        public void AssignItemWithToggle(ClubMemberItem value)
        {
            _itemModel = value;
            if (_itemModel != null)
            {
                SetViewModel(_itemModel);
                ApplyActiveState(true);
            }
            else
            {
                ApplyActiveState(false);
            }
        }

        public ClubMemberItem FetchItemModel()
        {
            return _itemModel;
        }

        public ClubMemberItem PeekItemModel()
        {
            return _itemModel;
        }

        public ClubMemberItem ReadItemModel()
        {
            return _itemModel;
        }

        public ClubMemberItem ObtainItemModel()
        {
            return _itemModel;
        }
        
        protected override void ApplyDataContext(ClubMemberItem viewModel)
        {
            // The base context is applied first; viewModel must be non-null, since Avatar is read
            // from it.
            base.ApplyDataContext(viewModel);
            _avatar.SetViewModel(viewModel.Avatar);
        }

        protected override void BindRowFields(BindingSet<ViewBase<ClubMemberItem>, ClubMemberItem> bindingSet)
        {
            bindingSet.Bind(_chipText).For(v => v.text).To(vm => vm.Chip.Display).OneWay();
            // onValueChanged is the update trigger, so a user tap writes isOn back into IsSelect,
            // and model changes move the toggle.
            bindingSet.Bind(_selectToggle).For(v => v.isOn, v => v.onValueChanged).To(vm => vm.IsSelect).TwoWay();
        }
    }
}
