/*
 * Defines a bottom-sheet popup whose view is bound to a SelectionDialog view model and which
 * reports its kind as PopupType2.BBJCustomizationTrigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Loxodon.Framework.Asynchronous;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class BBJCustomizationTriggerFilterPopup : BottomPopup<SelectionDialog>
	{
		[SerializeField]
		private Text _title;

		[SerializeField]
		private Button _buttonConfirm;

		[SerializeField]
		private LoxodonLayoutItemHolder _holder;

		protected override void OnCreateBindings(BindingSet<PopupBase<SelectionDialog>, SelectionDialog> bindingSet)
		{
			// Runs the base bindings first, so the ones added here add to them rather than replace
			// them.
			base.OnCreateBindings(bindingSet);
			// All three bindings are one-way: the title text and the item list follow the view
			// model, and clicking confirm runs its ConfirmCommand; nothing flows back into the
			// view model.
			bindingSet.Bind(_title).For((Text v) => v.text).To((SelectionDialog vm) => vm.Title)
				.OneWay();
			bindingSet.Bind(_buttonConfirm).For((Button v) => v.onClick).To((SelectionDialog vm) => vm.ConfirmCommand)
				.OneWay();
			bindingSet.Bind(_holder).For((LoxodonLayoutItemHolder v) => v.Items).To((SelectionDialog vm) => vm.Items)
				.OneWay();
		}

		public override PopupType2 PopupType => PopupType2.BBJCustomizationTrigger;

		public BBJCustomizationTriggerFilterPopup()
		{
		}
	}
}
