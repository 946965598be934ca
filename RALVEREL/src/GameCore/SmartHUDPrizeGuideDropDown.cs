/*
 * Dropdown view that opens and closes in response to its view model. An expand request resizes the
 * body to the serialized expanded size and places the view on the given target transform. Update
 * then keeps it following that target every frame for as long as the target stays valid. A shrink
 * request only collapses the body, and clicks on the dim button go to the view model's command.
 */
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class SmartHUDPrizeGuideDropDown : ViewBase<ViewModelBase4>
	{
		[SerializeField]
		private Button _buttonDim;

		[SerializeField]
		private DropdownBody _dropdownBody;

		[SerializeField]
		private Vector2 _expandedSize;

		private Transform _traceTarget;

		private void OnExpandRequested(object sender, InteractionEventArgs args)
		{
			ViewModelBase4.ExpandArgs expandArgs = args.Context as ViewModelBase4.ExpandArgs;
			// Requests whose context is not ExpandArgs are ignored, so nothing resizes or moves.
			if (expandArgs != null)
			{
				_dropdownBody.Expand(_expandedSize);
				_traceTarget = expandArgs.TraceTarget;
				transform.position = _traceTarget.position;
			}
		}

		private void OnShrinkRequested(object sender, InteractionEventArgs args)
		{
			// The trace target is not cleared here, so the view keeps following it after
			// shrinking.
			_dropdownBody.Shrink();
		}

		private void Update()
		{
			// Once the target is destroyed, following stops and the view stays at its last
			// position.
			if (UnityExtensions.IsValid(_traceTarget))
			{
				transform.position = _traceTarget.position;
			}
		}

		protected override void BindRowFields(BindingSet<ViewBase<ViewModelBase4>, ViewModelBase4> bindingSet)
		{
			bindingSet.Bind<Button>(_buttonDim).For<Button.ButtonClickedEvent>((Button v) => v.onClick)
				.To<SimpleCommand>((ViewModelBase4 vm) => vm.ClickDimCommand).OneWay();
			bindingSet.Bind<SmartHUDPrizeGuideDropDown>(this)
				.For((SmartHUDPrizeGuideDropDown v) => v.OnExpandRequested)
				.To<InteractionRequest<ViewModelBase4.ExpandArgs>>((ViewModelBase4 vm) => vm.ExpandRequest);
			bindingSet.Bind<SmartHUDPrizeGuideDropDown>(this)
				.For((SmartHUDPrizeGuideDropDown v) => v.OnShrinkRequested)
				.To<InteractionRequest>((ViewModelBase4 vm) => vm.ShrinkRequest);
		}
	}
}
