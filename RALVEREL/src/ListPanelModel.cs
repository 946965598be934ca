/*
 * Plain view model for a list panel carrying a title, an item list, and height and spacing values;
 * it passes -1 as the panel number to PanelViewModel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Views;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.ViewModels;
using Loxodon.Log;

public class ListPanelModel : PanelViewModel
{
	public string Title;
	public readonly IList Items;
	public float Height;
	public float Spacing;

	public ListPanelModel(Loxodon.Framework.Services.IServiceContainer container, string title, IList items, float height, float spacing) : base(container, -1L)
	{
		Title = title;
		Items = items;
		Height = height;
		Spacing = spacing;
	}
}
