/*
 * Keeps a web view panel pushed 10000 units off its rect until the page has finished loading and
 * drawing is on. Draw and PageFinished are bound one-way from the view model, and each setter
 * recomputes the shift. The offsets change only when the shifted state flips, and the selected
 * tab's SlotCasinoUniPanel then refreshes its frame. ApplyDataContext hands the same view model to
 * every tab's binding panel.
 */
using RALVEREL.WebView;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using UnityEngine;

namespace RALVEREL
{
    public class SlotCasinoWVPanel : PanelBase<SlotCasinoWebViewModel>
	{
		private bool _draw;
		private bool _pageFinished;
		
		/// <summary>
		/// Tracks whether the offsets are currently applied, so that a repeated value does nothing.
		/// </summary>
		private bool _shifted;

		private void UpdateShift()
		{
			// !_pageFinished || !_draw -> _shifted = true
			var shifted = (!_pageFinished || !_draw);
			// For example, Draw=true with PageFinished=false keeps the panel shifted. Setting
			// PageFinished to true then resets the offsets.
			if (_shifted == shifted)
				return;
			
			_shifted = shifted;

			if (_shifted)
			{
				UiTextHelpers.SetOffsetsUniform(rectTransform, 10000f);	
			}
			else
			{
				UiTextHelpers.ResetOffsets(rectTransform);
			}
			
			// The index is checked against the array bounds, so a negative SelectedIndex skips the
			// refresh.
			if (SelectedIndex >= 0 && SelectedIndex < _tabPanels.Length)
			{
				if ((_tabPanels[SelectedIndex]._panel as SlotCasinoUniPanel) is SlotCasinoUniPanel panel)
				{
					panel.UpdateFrame();
				}
			}
		}

		protected override void ApplyDataContext(SlotCasinoWebViewModel viewModel)
		{
			base.ApplyDataContext(viewModel);

			foreach (TabPanel panel in _tabPanels)
			{
				panel.BindingPanel.SetViewModel(viewModel);
			}
		}

		public bool GetDraw()
		{
			return _draw;
		}

		protected override void Start()
		{
			base.Start();
			
			// The flag is set to match the offsets applied on the next line, so the first time
			// both values become true the offsets are reset.
			_shifted = true;
			UiTextHelpers.SetOffsetsUniform(rectTransform, 10000f);
		}

		/// <summary>
		/// Goes through UpdateShiftAlt, which shifts by the same 10000 as the Draw property does.
		/// </summary>
		public void SetDraw(bool value)
		{
			_draw = value;
			UpdateShiftAlt();
		}

		protected override void BindRowFields(BindingSet<ViewBase<SlotCasinoWebViewModel>, SlotCasinoWebViewModel> bindingSet)
		{
			base.BindRowFields(bindingSet);

			// The view model's Draw and PageLoadFinished drive the setters below.
			bindingSet.Bind<SlotCasinoWVPanel>(this).For(v => v.Draw).To(vm => vm.Draw).OneWay();
			bindingSet.Bind<SlotCasinoWVPanel>(this).For(v => v.PageFinished).To(vm => vm.PageLoadFinished).OneWay();
		}

		#region Properties

		public bool PageFinished
		{
			set
			{
				_pageFinished = value;
				UpdateShift();
			}
			get => _pageFinished;
		}

		public bool Draw
		{
			set
			{
				_draw = value;
				UpdateShift();
			}
			get => _draw;
		}
		
		private void UpdateShiftAlt()
		{
			// !_pageFinished || !_draw -> _shifted = true
			var shifted = (!_pageFinished || !_draw);
			if (_shifted == shifted)
				return;
			
			_shifted = shifted;

			if (_shifted)
			{
				UiTextHelpers.SetOffsetsUniform(rectTransform, 10000f);	
			}
			else
			{
				UiTextHelpers.ResetOffsets(rectTransform);
			}
			
			if (SelectedIndex >= 0 && SelectedIndex < _tabPanels.Length)
			{
				if ((_tabPanels[SelectedIndex]._panel as SlotCasinoUniPanel) is SlotCasinoUniPanel panel)
				{
					panel.UpdateFrame();
				}
			}
		}
		#endregion
	}
}
