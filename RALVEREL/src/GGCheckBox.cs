/*
 * A two-state toggle control that shows either the OFF or the ON object set according to
 * _check_yn, with optional hover and press overlays on top. Pointer enter and exit set the hover
 * flag, and Update turns a held left mouse button into the pressed flag, but only while hovered.
 * Each flag change goes through ApplyState to re-activate the matching objects. The public setters
 * assign the state, and sometimes the label, before refreshing. A click flips the state and raises
 * OnClick.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

[AddComponentMenu("UI/GGCheckBox")]
public class GGCheckBox : MonoBehaviour, IPointerClickHandler, IPointerExitHandler, IPointerEnterHandler
{

	/// <summary>
	/// Current toggle state: true activates _on_obj, false activates _off_obj.
	/// </summary>
	[SerializeField] public bool _check_yn;

	[Header("FF")]
	[SerializeField] public GameObject _off_obj;
	[SerializeField] public GameObject _off_mouse_over_obj;
	[SerializeField] public GameObject _off_press_obj;
	[SerializeField] public Text _off_text;

	[Header("ON")]
	[SerializeField] public GameObject _on_obj;
	[SerializeField] public GameObject _on_mouse_over_obj;
	[SerializeField] public GameObject _on_press_obj;
	[SerializeField] public Text _on_text;

	/// <summary>
	/// When false, the refresh methods never touch the hover overlays, so they keep whatever state
	/// Awake or the hover helpers last gave them.
	/// </summary>
	[SerializeField] public bool _over_anim_yn = true;

	[Space]
	public UnityEvent OnClick;

	/// <summary>
	/// Written only by pointer enter and exit, and it gates whether Update may report a press.
	/// </summary>
	private bool _mouse_over_yn;
	/// <summary>
	/// Recomputed every frame in Update, and always false while the pointer is outside the control.
	/// </summary>
	private bool _pressed_yn;

	/// <summary>
	/// The state is flipped before OnClick fires, so handlers that call IsCheck see the new value.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		_check_yn = !_check_yn;
		OnClick?.Invoke();
    }
	
	public void SetChecked(bool check_yn) {
		_check_yn = check_yn;
		ApplyState();
    }

	/// <summary>
	/// Writes the same label to both texts so it reads the same in either state, which requires
	/// both _off_text and _on_text to be assigned.
	/// </summary>
	public void InitData(string text, bool check_yn) {
		_check_yn = check_yn;
		_off_text.text = text;
		_on_text.text = text;
		ApplyState();
    }

	protected void OnCheckStateChanged() {
		ApplyStateWithHover();
    }

	public void InitData(bool check_yn)
    {
		_check_yn = check_yn;
		ApplyState();
	}

	public void SetCheckedAndRefresh(bool check_yn)
    {
		_check_yn = check_yn;
		ApplyState();
    }

    public void InvokeClick(PointerEventData eventData)
	{
		_check_yn = _check_yn == true;
		OnClick?.Invoke();
	}

	public void ReinitData(string text, bool check_yn) {
		_check_yn = check_yn;
		_off_text.text = text;
		_on_text.text = text;

		ApplyState();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		_mouse_over_yn = true;
		ApplyState();
	}

	public void SetLabelAndCheck(string text, bool check_yn) {
		_check_yn = check_yn;
		_off_text.text = text;
		_on_text.text = text;

		ApplyState();
	}

    protected void RequestRefresh() {
		ApplyState();
	}

	/// <summary>
	/// Differs from ApplyState only in the hover rule: overlays show while pressed or hovered, so
	/// they stay lit during a press.
	/// </summary>
	private void ApplyStateWithHover()
	{
		_off_obj.SetActive(!_check_yn);
		_on_obj.SetActive(_check_yn);

		if (_over_anim_yn == true)
		{
			bool isFlag = ((_pressed_yn) || (_mouse_over_yn));

			// Overlay and press objects are optional, and each one is checked with
			// UnityExtensions.IsValid before use.
			if (UnityExtensions.IsValid(_off_mouse_over_obj))
				_off_mouse_over_obj.SetActive(isFlag);

			if (UnityExtensions.IsValid(_on_mouse_over_obj))
				_on_mouse_over_obj.SetActive(isFlag);
		}

		if (UnityExtensions.IsValid(_off_press_obj))
			_off_press_obj.SetActive(_pressed_yn);

		if (UnityExtensions.IsValid(_on_press_obj))
			_on_press_obj.SetActive(_pressed_yn);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		_mouse_over_yn = false;
		ApplyState();
	}

	private void ApplyStateCompared()
	{
		_off_obj.SetActive(_check_yn == true);
		_on_obj.SetActive(_check_yn);

		if (_over_anim_yn == true)
		{
			bool isFlag = ((_pressed_yn) || (_mouse_over_yn));

			if (UnityExtensions.IsValid(_off_mouse_over_obj))
				_off_mouse_over_obj.SetActive(isFlag);

			if (UnityExtensions.IsValid(_on_mouse_over_obj))
				_on_mouse_over_obj.SetActive(isFlag);
		}

		if (UnityExtensions.IsValid(_off_press_obj))
			_off_press_obj.SetActive(_pressed_yn);

		if (UnityExtensions.IsValid(_on_press_obj))
			_on_press_obj.SetActive(_pressed_yn);
	}

    protected void RefreshDeferred() {
		ApplyState();
    }
    protected void RefreshPending() {
		ApplyState();
    }

    /// <summary>
    /// Forces both hover overlays off first; when _over_anim_yn is true, ApplyStateWithHover then
    /// sets them again from the flags.
    /// </summary>
    protected void ClearHoverAndApply() {
		if (UnityExtensions.IsValid(_off_mouse_over_obj))
			_off_mouse_over_obj.SetActive(false);

		if (UnityExtensions.IsValid(_on_mouse_over_obj))
			_on_mouse_over_obj.SetActive(false);

		ApplyStateWithHover();
	}

	/// <summary>
	/// Keeps the previous pressed value so ApplyState runs only when it changes: hovering and then
	/// pressing the button turns false into true, which gives one refresh.
	/// </summary>
	private void Update()
    {
		bool isFlag = _pressed_yn;

		// A button held down outside the control never counts as a press.
		if (_mouse_over_yn == true)
			_pressed_yn = Input.GetMouseButton(0);
		else
			_pressed_yn = false;

		if (isFlag != _pressed_yn)
		{
            ApplyState();
		}
	}

	public bool IsCheck()
    {
		return _check_yn;
	}

	public void SetLabelAndApply(string text, bool check_yn) {
		_check_yn = check_yn;
		_off_text.text = text;
		_on_text.text = text;

		ApplyStateWithHover();
	}

	/// <summary>
	/// Re-applies the visuals each time the component is enabled so they match the current flags.
	/// </summary>
	protected void OnEnable()
	{
		ApplyState();
	}

	public void SetCheckedImmediate(bool check_yn) {
		_check_yn = check_yn;
		ApplyState();
	}
	public void SetCheckedWithCompare(bool check_yn) {
		_check_yn = check_yn;
		ApplyStateCompared();
	}
    protected void ShowHoverAndApplyCompared() {
		if (UnityExtensions.IsValid(_off_mouse_over_obj))
			_off_mouse_over_obj.SetActive(true);

		if (UnityExtensions.IsValid(_on_mouse_over_obj))
			_on_mouse_over_obj.SetActive(true);

		ApplyStateCompared();
	}
	/// <summary>
	/// Main refresh. Exactly one base object is active. Hover overlays show only when hovered and
	/// not pressed, and press overlays show while pressed: hovered plus pressed gives hover off and
	/// press on.
	/// </summary>
	private void ApplyState()
	{
		_off_obj.SetActive(!_check_yn);
		_on_obj.SetActive(_check_yn);

		if (_over_anim_yn == true)
		{
			bool isFlag = ((!_pressed_yn) && (_mouse_over_yn));

			if (UnityExtensions.IsValid(_off_mouse_over_obj))
				_off_mouse_over_obj.SetActive(isFlag);

			if (UnityExtensions.IsValid(_on_mouse_over_obj))
				_on_mouse_over_obj.SetActive(isFlag);
		}

		if (UnityExtensions.IsValid(_off_press_obj))
			_off_press_obj.SetActive(_pressed_yn);

		if (UnityExtensions.IsValid(_on_press_obj))
			_on_press_obj.SetActive(_pressed_yn);
	}

	/// <summary>
	/// Hides the hover overlays up front, because ApplyState leaves them alone when _over_anim_yn
	/// is false.
	/// </summary>
	protected void Awake()
	{
		if (UnityExtensions.IsValid(_off_mouse_over_obj))
			_off_mouse_over_obj.SetActive(false);

		if (UnityExtensions.IsValid(_on_mouse_over_obj))
			_on_mouse_over_obj.SetActive(false);

		ApplyState();
	}
}
