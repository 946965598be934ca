using RALVEREL;
using System.Runtime.CompilerServices;
using UnityEngine.Events;
namespace RALVEREL.CyveRel.AccountDelete { public class AccountDeletePopup : FullPopup<DeleteAccountViewModel> { public override PopupType2 PopupType { get { return PopupType2.GGPassAccountDelete; } } protected override void onChangeViewModel(DeleteAccountViewModel viewModel) { base.onChangeViewModel(viewModel); _tabPanels[0].BindingPanel.SetViewModel(viewModel); } } }
