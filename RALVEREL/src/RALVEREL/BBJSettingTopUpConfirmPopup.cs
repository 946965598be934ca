/*
 * A full-screen popup view bound to a ClubJackpotTopUpPopup view model. Its confirm button runs
 * the model's ConfirmCommand, and its label shows the top-up chip display value. Whenever the view
 * model changes, the banner child gets the model's BBJBanner view model.
 */
using System;
using System.Linq.Expressions;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BBJSettingTopUpConfirmPopup : FullPopup<ClubJackpotTopUpPopup>
	{
		[SerializeField]
		private BBJBanner _banner;

		[SerializeField]
		private Text _text;

		[SerializeField]
		private Button _confirmButton;

		public override PopupType2 PopupType => PopupType2.BBJSettingTopUpConfirm;

		protected override void OnCreateBindings(BindingSet<PopupBase<ClubJackpotTopUpPopup>, ClubJackpotTopUpPopup> bindingSet)
		{
			base.OnCreateBindings(bindingSet);
			bindingSet.Bind(_confirmButton).For((Button v) => v.onClick).To((ClubJackpotTopUpPopup vm) => vm.ConfirmCommand);
			// OneWay means changes in TopUpChip.Display update the label, but the label's text is
			// never written back to the model.
			bindingSet.Bind(_text).For((Text v) => v.text).To((ClubJackpotTopUpPopup vm) => vm.TopUpChip.Display)
				.OneWay();
		}

		protected override void onChangeViewModel(ClubJackpotTopUpPopup vm)
		{
			base.onChangeViewModel(vm);
			_banner.SetViewModel(vm.BBJBanner);
		}
	}
}
