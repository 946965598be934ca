/*
 * Binds a player's nickname label and its copy and history buttons to the view model, and shows a
 * notification when the view model raises the copy-nickname request.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Loxodon.Framework.Binding.Builder;

namespace RALVEREL
{
    public class SmartHUDNicknameHistoryView : ViewBase<PlayerStatsViewModel>
    {
        [SerializeField] private Button _buttonHistory;
        [SerializeField] private Button _buttonCopy;
        [SerializeField] private Text _nickname;
        [SerializeField] private SmartHUDNicknameHistoryNoti _noti;
        [SerializeField] private Transform _dropdownPos;

        protected override void BindRowFields(BindingSet<ViewBase<PlayerStatsViewModel>, PlayerStatsViewModel> bSet)
        {
            bSet.Bind(_nickname).For(v => v.text).To(vm => vm.AvatarModel.NickName).OneWay();
            bSet.Bind(_buttonCopy).For(v => v.onClick).To(vm => vm.ClickNicknameCommand);
            // The dropdown anchor transform is passed as the command parameter when the history
            // button is clicked.
            bSet.Bind(_buttonHistory).For(v => v.onClick).To(vm => vm.NicknameHistory.ClickExpandCommand).CommandParameter(() => _dropdownPos);
            bSet.Bind(this).For(v => v.OnCopyNickname).To(vm => vm.CopyNicknameNotiRequest);
        }

        /// <summary>
        /// Runs when CopyNicknameNotiRequest is raised; the event arguments are not read.
        /// </summary>
        private void OnCopyNickname(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
        {
            _noti.Show();
        }
    }
}
