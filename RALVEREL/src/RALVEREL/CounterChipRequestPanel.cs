/*
 * Binds a scrollable counter panel to a ClubChipRequestViewModel. Applying the view model passes
 * its club chip sub-model to the chip view and wires the auto-reject toggle. The toggle's check
 * function reads the view model's request marker live through a small context object, and any
 * accepted change goes back to the view model through SetAutoRejectFromUi.
 */
using System;
using RALVEREL;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
	public class CounterChipRequestPanel : PanelScrollBase<ClubChipRequestViewModel>, IUiPanel
	{
		[SerializeField]
		private UITab _tab;

		[Header("UI")]
		[SerializeField]
		private MyClubChipView _clubChipView;

		[SerializeField]
		private ToggleEffect2 _autoRejectToggle;

		[SerializeField]
		private GameObjectsWrapper _totalRequestChipObj;

		[SerializeField]
		private Text _totalRequestChipText;

		[SerializeField]
		private Button _approveButton;

		[SerializeField]
		private Button _rejectButton;

		[SerializeField]
		private GameObjectWrapper _emptyAutoResultObj;

		[SerializeField]
		private GameObjectWrapper _emptyNormalObj;

		public UITab Tab
		{
			get
			{
				return this._tab;
			}
		}

		public UITab GetTabForPanel()
		{
			return this._tab;
		}

		/// <summary>
		/// The base call runs first so the scroll base holds the view model before child views and
		/// toggle callbacks are attached. The context object keeps a reference to the view model,
		/// so IsNotMarked reads the marker's current state each time the toggle asks instead of a
		/// value captured at bind time.
		/// </summary>
		protected override void ApplyDataContext(ClubChipRequestViewModel viewModel)
		{
			CounterChipRequestPanel.ChipRequestFilterContext context = new CounterChipRequestPanel.ChipRequestFilterContext();
			context.viewModel = viewModel;
			base.ApplyDataContext(context.viewModel);
			this._clubChipView.SetViewModel(context.viewModel.ClubChipVM);
			this._autoRejectToggle.SetCheckFunc(new Func<bool, bool>(context.IsNotMarked));
			this._autoRejectToggle.SetSelectChangeCallback(new UnityEngine.Events.UnityAction<bool>(context.viewModel.SetAutoRejectFromUi));
		}

		/// <summary>
		/// Copies a bool interaction context onto the toggle. A context of any other type is
		/// ignored, so the toggle keeps its current state.
		/// </summary>
		private void OnAutoRejectSetImmediate(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
		{
			object context = args.Context;
			if (context is bool)
			{
				bool select = (bool)context;
				this._autoRejectToggle.SetSelect(select);
			}
		}

		private void OnAutoRejectSelect(object sender, Loxodon.Framework.Interactivity.InteractionEventArgs args)
		{
			object context = args.Context;
			if (context is bool)
			{
				bool select = (bool)context;
				this._autoRejectToggle.SetSelect(select);
			}
		}

		public override string PanelName
		{
			get
			{
				// The panel name is the enum member's name as a string, so renaming that member
				// changes the name.
				return PanelCatalog.CounterPanelKind.ChipRequest.ToString();
			}
		}

		public UITab GetTabForToggle()
		{
			return this._tab;
		}

		public CounterChipRequestPanel()
		{
		}

		public UITab GetTabForApprove()
		{
			return this._tab;
		}

		public UITab GetTabForReject()
		{
			return this._tab;
		}

		GameObject IUiPanel.gameObject
		{
			get
			{
				return base.gameObject;
			}
		}

		public UITab GetTabForEmpty()
		{
			return this._tab;
		}

		/// <summary>
		/// Holds the bound view model so the toggle's check delegate can reach it without capturing
		/// the panel.
		/// </summary>
		private sealed class ChipRequestFilterContext
		{
			public ChipRequestFilterContext()
			{
			}

			/// <summary>
			/// The toggle's requested state is ignored. The result is true only while the request
			/// marker is not marked.
			/// </summary>
			internal bool IsNotMarked(bool selected)
			{
				return !this.viewModel.RequestMarker.Marked;
			}

			public ClubChipRequestViewModel viewModel;
		}
	}
}
