/*
 * Scrolling panel in a ticket-sending popup where the user works through a club's member list. The
 * bindings tie the search field two-way to the view model's search text and connect the role tabs
 * and continue button to commands. They also feed the club's role one-way into Role, whose setter
 * decides which role tabs are visible. When the data context is applied, the filter and club chip
 * views receive their own child view models.
 */
using RALVEREL;
using tortenia;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
namespace RALVEREL
{
    public class SendTicketMemberPanel : PanelScrollBase<ClubSendTicketViewModel>
    {
        [SerializeField]
        private MyClubChipView _clubChip;

        [Header("Filter")]
        [SerializeField]
        private UIFilter _filter;

        [SerializeField]
        private InputField _searchInput;

        [SerializeField]
        private ClubTabRoleGroup _roleGroup;

        [Header("UI")]
        [SerializeField]
        private Button _continueButton;

        private string _role;
        public override string PanelName => SendTicketPopup2.SendTicketPanel.Member.ToString();

        /// <summary>
        /// Written by the one-way binding from vm.Club.Role. Roles S and M show every tab except S.
        /// Role X hides tabs S, M and X. Roles A and R hide the whole tab group. Any other value,
        /// including null, leaves the group and its tabs as they were.
        /// </summary>
        public string Role
        {
            get => _role;
            set
            {
                _role = value;
                switch (_role)
                {
                    case "S":
                    case "M":
                    {
                        _roleGroup.SetActive(true);
                        _roleGroup.EnumerateTab((ClubTabRole tab) =>
                        {
                            if (tab.Role == "S")
                            {
                                tab.SetActive(false);
                            }
                            else
                            {
                                tab.SetActive(true);
                            }
                        });
                        break;
                    }
                    case "X":
                    {
                        _roleGroup.SetActive(true);
                        _roleGroup.EnumerateTab((ClubTabRole tab) =>
                        {
                            if (tab.Role is "S" or "M" or "X")
                            {
                                tab.SetActive(false);
                            }
                            else
                            {
                                tab.SetActive(true);
                            }
                        });
                        break;
                    }
                    case "A":
                    case "R":
                    {
                        _roleGroup.SetActive(false);
                        break;
                    }
                }
            }
        }

        protected override void BindRowFields(BindingSet<ViewBase<ClubSendTicketViewModel>, ClubSendTicketViewModel> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // Two-way: typing updates SearchText through onValueChanged, and changes to SearchText
            // are written back into the field's text.
            bindingSet.Bind(_searchInput).For((InputField v) => v.text, (InputField v) => v.onValueChanged).To((ClubSendTicketViewModel vm) => vm.SearchText)
                .TwoWay();
            bindingSet.Bind(_roleGroup).For((ClubTabRoleGroup v) => v.OnSelectTab).To((ClubSendTicketViewModel vm) => vm.SelectRoleCommand);
            bindingSet.Bind(_continueButton).For((Button v) => v.onClick).To((ClubSendTicketViewModel vm) => vm.ContinueCommand);
            // Binding to this panel's own Role property means its setter, and so the tab
            // visibility, runs each time the club role changes.
            bindingSet.Bind(this).For((SendTicketMemberPanel v) => v.Role).To((ClubSendTicketViewModel vm) => vm.Club.Role)
                .OneWay();
        }

        protected override void ApplyDataContext(ClubSendTicketViewModel viewModel)
        {
            base.ApplyDataContext(viewModel);
            // The filter and club chip are separate views, so they get their child view models
            // directly rather than through the binding set.
            _filter.SetViewModel(viewModel.Filter);
            _clubChip.SetViewModel(viewModel.ClubChipVM);
        }
    }
}
