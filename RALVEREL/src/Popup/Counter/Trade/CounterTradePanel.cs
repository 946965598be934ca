/*
 * Shows a scrolling club chip counter where the user can search members, pick a role tab, send
 * chips out or claim them back. The controls are bound to a ClubCounterViewModel: the search box
 * two-way, the buttons and role tabs to commands, and the chip texts and the panel's Role one-way.
 * When the club role arrives through binding, the Role setter swaps the chip heading and icon and
 * decides which role tabs are visible. The filter and chip sub-views get their own view models
 * when the data context is applied.
 */
using System.Linq.Expressions;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Commands;
using UnityEngine.Playables;
using RALVEREL;

namespace Popup.Counter.Trade
{
    public class CounterTradePanel : PanelScrollBase<ClubCounterViewModel>, IUiPanel
    {
        [SerializeField]
        private UITab _tab;

        [Header("Filter")]
        [SerializeField]
        private UIFilter _filter;
        [SerializeField]
        private InputField _searchInput;
        [SerializeField]
        private ClubTabRoleGroup _roleGroup;
        [Header("UI")]
        [SerializeField]
        private MyClubChipView _clubChipView;
        [SerializeField]
        private Text _myChipViewText;
        [SerializeField]
        private Text _totalMemberChipViewText;
        [SerializeField]
        private Button _claimButton;
        [SerializeField]
        private Button _sendButton;
        [SerializeField]
        private Image _myChipImage;
        [SerializeField]
        private Text _myChipHeadText;

        private string _role;

        GameObject IUiPanel.gameObject => base.gameObject;

        public UITab Tab { get => _tab; }

        /// <summary>
        /// Setting this runs the full UI update below, so each value pushed from vm.Club.Role
        /// restyles the panel.
        /// </summary>
        public string Role
        {
            get => _role;
            set
            {
                _role = value;

                // The heading and icon depend only on the manager-or-master check, separately from
                // the tab switch below.
                if (ClubPermissions.IsManagerOrMaster(_role))
                {
                    _myChipHeadText.text = Singleton2<LocalizationManager>.Instance.Translate("label_agent1_chips");
                    _myChipImage.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("NoCompress", "ggi_icon_ClubChip_Big");
                }
                else
                {
                    _myChipHeadText.text = Singleton2<LocalizationManager>.Instance.Translate("label_my_chips");
                    _myChipImage.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("NoCompress", "ggi_icon_mychip_Big");
                }

                switch (_role)
                {
                    case "S":
                    case "M":
                        _roleGroup.SetActive(true);
                        // For S or M, every tab except the S tab is shown.
                        _roleGroup.EnumerateTab(tab => { if (tab.Role == "S") { tab.SetActive(false); } else tab.SetActive(true); });
                        break;
                    case "X":
                        _roleGroup.SetActive(true);
                        // For X, the S, M and X tabs are hidden and all others shown.
                        _roleGroup.EnumerateTab(tab => { if (tab.Role == "S" || tab.Role == "M" || tab.Role == "X") { tab.SetActive(false); } else tab.SetActive(true); });
                        break;
                    // A and R hide the whole group; any other role, null included, matches no case
                    // and leaves the group as it was.
                    case "A":
                    case "R":
                        _roleGroup.SetActive(false);
                        break;
                }
            }
        }

        public override string PanelName => PanelCatalog.CounterPanelKind.Trade.ToString();


        protected override void BindRowFields(BindingSet<ViewBase<ClubCounterViewModel>, ClubCounterViewModel> set)
        {
            base.BindRowFields(set);

            set.Bind(_searchInput).For(v => v.text, v => v.onValueChanged).To(vm => vm.SearchText).TwoWay();
            set.Bind(_roleGroup).For(v => v.OnSelectTab).To(vm => vm.SelectRoleCommand);
            set.Bind(_sendButton).For(v => v.onClick).To(vm => vm.SendOutCommand);
            set.Bind(_claimButton).For(v => v.onClick).To(vm => vm.ClaimBackCommand);
            // Targets this panel itself, so the Role setter runs when the club role changes.
            set.Bind(this).For(v => v.Role).To(vm => vm.Club.Role).OneWay();
            set.Bind(_myChipViewText).For(v => v.text).To(vm => vm.MyClubChip).OneWay();
            set.Bind(_totalMemberChipViewText).For(v => v.text).To(vm => vm.TotalMemberChip).OneWay();
        }

        protected override void ApplyDataContext(ClubCounterViewModel vm)
        {
            base.ApplyDataContext(vm);

            // These sub-views take child view models directly rather than through the binding set.
            _filter.SetViewModel(vm.Filter);
            _clubChipView.SetViewModel(vm.ClubChipVM);
        }

    }
}
