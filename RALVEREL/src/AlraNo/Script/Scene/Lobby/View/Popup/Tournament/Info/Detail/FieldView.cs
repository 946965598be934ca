/*
 * Drives a UI Text label from a LabelViewModel. When a data context is applied, one-way bindings
 * copy the view model's Active, Color and Text into this view and its Text component. Bold state
 * and tint are kept in two fields, and each write pushes them to the Text component. The many
 * extra accessors read or write those same two fields.
 */
namespace AlraNo.Script.Scene.Lobby.View.Popup.Tournament.Info.Detail;

using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

public class FieldView : ViewBase<LabelViewModel>
{
	/// <summary>
	/// Assigned in the Inspector. Every bold and color writer uses it without a check, so it must
	/// be set before any of them runs.
	/// </summary>
	[SerializeField]
	private Text _text;

	/// <summary>
	/// Starts as default(Color), which equals Color.clear. Color and the Read color methods return
	/// clear until a non-clear value is written.
	/// </summary>
	private Color _color;

	private bool _isBold;

	public bool IsBold
	{
		get
		{
			return _isBold;
		}
		set
		{
			_isBold = value;
			_text.fontStyle = (_isBold ? FontStyle.Bold : FontStyle.Normal);
		}
	}

	public Color Color
	{
		get
		{
			return _color;
		}
		set
		{
			// Color.clear counts as no value. If the bound view model yields clear, the text keeps
			// its previous color and the getter still returns the old value.
			if (!(value == Color.clear))
			{
				_color = value;
				_text.color = _color;
			}
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ApplyBoldStyle(bool value)
	{
		_isBold = value;
		_text.fontStyle = (_isBold ? FontStyle.Normal : FontStyle.Normal);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ApplyTextColor(Color value)
	{
		// This is the same clear-skipping write as the Color setter, and ApplyLabelTint,
		// ApplyColorOverride and ApplyLabelColor repeat it.
		if (!(value == Color.clear))
		{
			_color = value;
			_text.color = _color;
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ForceBoldStyle(bool value)
	{
		_isBold = value;
		_text.fontStyle = (_isBold ? FontStyle.Bold : FontStyle.Bold);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ForceBoldFlag(bool value)
	{
		_isBold = value;
		_text.fontStyle = (_isBold ? FontStyle.Bold : FontStyle.Bold);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Color ReadTintColor()
	{
		return _color;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadBoldState()
	{
		return _isBold;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadBoldValue()
	{
		return _isBold;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetBoldDisplay(bool value)
	{
		_isBold = value;
		_text.fontStyle = (_isBold ? FontStyle.Normal : FontStyle.Bold);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadBoldSetting()
	{
		return _isBold;
	}

	protected override void BindRowFields(BindingSet<ViewBase<LabelViewModel>, LabelViewModel> bindingSet)
	{
		bindingSet.Bind(this).For((FieldView v) => v.Active).To((LabelViewModel vm) => vm.Active)
			.OneWay();
		bindingSet.Bind(this).For((FieldView v) => v.Color).To((LabelViewModel vm) => vm.Color)
			.OneWay();
		bindingSet.Bind(_text).For((Text v) => v.text).To((LabelViewModel vm) => vm.Text)
			.OneWay();
	}

	/// <summary>
	/// Overrides Start with no body, so base.Start is not invoked for this view.
	/// </summary>
	protected override void Start()
	{
	}

	protected override void ApplyDataContext(LabelViewModel viewModel)
	{
		// Base handling runs first. A fresh binding set is then filled by BindRowFields and takes
		// effect only once Build is called.
		base.ApplyDataContext(viewModel);
		BindingSet<ViewBase<LabelViewModel>, LabelViewModel> bindingSet = this.CreateBindingSet<ViewBase<LabelViewModel>, LabelViewModel>();
		BindRowFields(bindingSet);
		bindingSet.Build();
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void SetFontStyleByBold(bool value)
	{
		_isBold = value;
		_text.fontStyle = (_isBold ? FontStyle.Normal : FontStyle.Bold);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Color ReadTextColor()
	{
		return _color;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ApplyLabelTint(Color value)
	{
		if (!(value == Color.clear))
		{
			_color = value;
			_text.color = _color;
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public Color ReadLabelColor()
	{
		return _color;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ApplyColorOverride(Color value)
	{
		if (!(value == Color.clear))
		{
			_color = value;
			_text.color = _color;
		}
	}

	[System.Runtime.CompilerServices.SpecialName]
	public bool ReadBoldFlag()
	{
		return _isBold;
	}

	[System.Runtime.CompilerServices.SpecialName]
	public void ApplyLabelColor(Color value)
	{
		if (!(value == Color.clear))
		{
			_color = value;
			_text.color = _color;
		}
	}
}
