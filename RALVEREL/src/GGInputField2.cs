/*
 * Input field that changes its decoration when it gains and loses focus. While selected it hides
 * the background and delete button, shows the icon, and right-aligns the text with a 40-unit right
 * inset. When deselected it restores the background, widens the inset to 100, and left-aligns.
 * Submitting clears the selection, which leads to the deselected look. Child transforms that are
 * not assigned are found by name in Awake.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// ReSharper disable once CheckNamespace

public class GGInputField2 : InputField {
	#region private field
	[SerializeField] Transform _selected_bg;
	[SerializeField] Transform _text_tr;
	[SerializeField] public Transform _cancel_tr;
	[SerializeField] Transform _icon_tr;
	#endregion

	#region Unitiy Method
	protected override void Awake() {
		base.Awake();
		onSubmit.AddListener (( data ) => {
			// Any exception here is swallowed, including the null reference thrown when no
			// EventSystem is current.
			try {
				EventSystem.current.SetSelectedGameObject (null);
			}
			catch {
			}
		});

		// Only empty fields are filled, so references set in the inspector take priority over name
		// lookup.
		if (UnityExtensions.IsNull(_text_tr)) _text_tr = transform.Find ("Text");
		if (UnityExtensions.IsNull(_selected_bg)) _selected_bg = transform.Find ("selected_bg");
		if (UnityExtensions.IsNull(_cancel_tr)) _cancel_tr = transform.Find ("btn_delete");
		if (UnityExtensions.IsNull(_icon_tr)) _icon_tr = transform.Find ("unselected_bg/icon");
	}

	public override void OnSelect(BaseEventData eventData) {
		base.OnSelect(eventData);
		UnityExtensions.ToExisting(_selected_bg)?.gameObject.SetActive(false);
		UnityExtensions.ToExisting(_cancel_tr)?.gameObject.SetActive(false);
		UnityExtensions.ToExisting(_icon_tr)?.gameObject.SetActive(true);
		if (UnityExtensions.IsValid(_text_tr)) {
			_text_tr.GetComponent<RectTransform>().offsetMax = new Vector2(-40f, _text_tr.GetComponent<RectTransform>().offsetMax.y);
			_text_tr.GetComponent<Text>().alignment          = TextAnchor.MiddleRight;
		}
	}

	public override void OnDeselect(BaseEventData eventData) {
		base.OnDeselect(eventData);
		UnityExtensions.ToExisting(_selected_bg)?.gameObject. SetActive (true);
		// Exactly one of these is shown: the delete button when there is text, the icon when the
		// field is empty.
		UnityExtensions.ToExisting(_cancel_tr)?.gameObject. SetActive (text.Length > 0);
		UnityExtensions.ToExisting(_icon_tr)?.gameObject. SetActive (text.Length <= 0);
		if (UnityExtensions.IsValid(_text_tr)) {
			_text_tr.GetComponent<RectTransform>().offsetMax = new Vector2(-100f, _text_tr.GetComponent<RectTransform>().offsetMax.y);
			_text_tr.GetComponent<Text>().alignment          = TextAnchor.MiddleLeft;
		}
	}
	#endregion

	#region TesterSetting GM Method
	/// <summary>
	/// Listeners of onValueChanged receive the empty string.
	/// </summary>
	public void OnClearText() {
		text = "";
		onValueChanged?.Invoke(text);
	}
	#endregion
}
