/*
 * Full-screen KYC popup that binds its serialized layout holder and two buttons to
 * KycUploadViewModel2 through Loxodon data binding.
 */
using Loxodon.Framework.Binding;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Observables;

namespace RALVEREL
{
	public class KycProofOfIdentityPopup : FullPopup<KycUploadViewModel2>
	{
		[SerializeField]
		private LoxodonLayoutItemHolder _layout;
		[SerializeField]
		private Button _buttonUpload;
		[SerializeField]
		private Button _buttonNext;

		public KycProofOfIdentityPopup() : base() { }



		protected override void OnCreateBindings(BindingSet<PopupBase<KycUploadViewModel2>, KycUploadViewModel2> bindingSet)
		{
			// The base bindings are added first, and this popup's own bindings go into the same
			// set.
			base.OnCreateBindings(bindingSet);

			// One-way bindings push the view model's item list into the layout and hand each
			// button its command, which runs on click.
			bindingSet.Bind(_layout).For(v => v.Items).To(vm => vm.Items).OneWay();
			bindingSet.Bind(_buttonUpload).For(v => v.onClick).To(vm => vm.ClickUploadCommand).OneWay();
			bindingSet.Bind(_buttonNext).For(v => v.onClick).To(vm => vm.ClickNextCommand).OneWay();
		}

		public override PopupType2 PopupType => PopupType2.KYCProofYourIdentity;
	}
}
