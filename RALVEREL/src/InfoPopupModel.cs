/*
 * View model for an informational popup. The constructor copies the title, items and optional pre
 * and post text into observable properties. It derives ContainsPreInfo and ContainsPostInfo from
 * whether those texts have any non-whitespace content. An optional callback runs when the popup
 * closes.
 */
using System;
using System.Collections.Generic;
using RALVEREL;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;

public class InfoPopupModel : PanelViewModel
{
	private Action _onCloseAction;

	public readonly ObsProperty<string> Title = new ObsProperty<string>(string.Empty);

	public readonly ObsProperty<bool> ContainsPreInfo = new ObsProperty<bool>();

	public readonly ObsProperty<string> PreInfo = new ObsProperty<string>(string.Empty);

	public readonly ObservableList<TitledContentModel> Items = new ObservableList<TitledContentModel>();

	public readonly ObsProperty<bool> ContainsPostInfo = new ObsProperty<bool>();

	public readonly ObsProperty<string> PostInfo = new ObsProperty<string>(string.Empty);

	public InfoPopupModel(IServiceContainer container, string title, List<TitledContentModel> items, string preInfo = "", string postInfo = "", Action onClosePopupAction = null, long parentViewKey = -1L)
		: base(container, parentViewKey)
	{
		Title.Value = title;
		// The default "" or whitespace-only text such as "  " sets the flag to false, letting the
		// view hide that section.
		ContainsPreInfo.Value = !string.IsNullOrWhiteSpace(preInfo);
		PreInfo.Value = preInfo;
		Items.AddRange(items);
		ContainsPostInfo.Value = !string.IsNullOrWhiteSpace(postInfo);
		PostInfo.Value = postInfo;
		_onCloseAction = onClosePopupAction;
	}

	protected override void CloseAndDispose()
	{
		// The callback runs before base disposal, while the model is still intact. A null callback
		// is skipped.
		_onCloseAction?.Invoke();
		base.CloseAndDispose();
	}
}
