/*
 * Shows a nickname history dropdown bound to a NicknameListPanel view model. The bindings feed the
 * items into the layout and send view-model interaction requests to the expand, shrink and
 * copy-notice handlers. Expanding sizes the body for the item count and sets a trace target, and
 * Update then pins the view to that target each frame.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class SmartHUDNicknameHistoryDropDown : ViewBase<NicknameListPanel>
	{
		[SerializeField] private Button _buttonDim;
		[SerializeField] private DropdownBody _dropdownBody;
		[SerializeField] private SmartHUDNicknameHistoryNoti _noti;
		[SerializeField] private LoxodonLayoutItemHolder _layout;

		[SerializeField] private float _width;
		[SerializeField] private float _itemHeight;
		[SerializeField] private float _heightMargin;

		private Transform _traceTarget;

		private void Update()
		{
			if(UnityExtensions.IsValid(_traceTarget))
			{
				transform.position = _traceTarget.position;
			}
		}

		protected override void BindRowFields(BindingSet<ViewBase<NicknameListPanel>, NicknameListPanel> bindingSet)
		{
			bindingSet.Bind(_buttonDim).For(v => v.onClick).To(vm => vm.ClickDimCommand).OneWay();
			bindingSet.Bind(_layout).For(v => v.Items).To(vm => vm.Items).OneWay();
			bindingSet.Bind(this).For(v => v.ExpandRequestHandler).To(vm => vm.ExpandRequest);       
			bindingSet.Bind(this).For(v => v.ShrinkRequestHandler).To(vm => vm.ShrinkRequest);
			bindingSet.Bind(this).For(v => v.NotiCopyRequestHandler).To(vm => vm.NotiCopyRequest);
		}

		private void ExpandRequestHandler(object sender, InteractionEventArgs args)
		{
			// A context that is not ExpandArgs is ignored, so nothing opens.
			var context = args.Context as NicknameListPanel.ExpandArgs;
			if (context != null)
			{
				// The height is the margin plus one row per item: a margin of 20, row height 40
				// and 3 items give 140.
				_dropdownBody.Expand(new Vector2(_width, _heightMargin + _itemHeight * context.ItemCount));

				_traceTarget = context.TraceTarget;
				// The view moves now instead of waiting for the next Update.
				transform.position = _traceTarget.position;
			}
		}

		private void ShrinkRequestHandler(object sender, InteractionEventArgs args)
		{
			// _traceTarget is not cleared here, so Update keeps following it while it stays valid.
			_dropdownBody.Shrink();
			_noti.Hide();
		}

		private void NotiCopyRequestHandler(object sender, InteractionEventArgs args)
		{
			_noti.Show();
		}
	}
}
