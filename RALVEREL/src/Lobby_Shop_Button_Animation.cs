/*
 * A Button subclass that darkens its child images and texts while it is held and shifts each text
 * down by 3 units. Awake records each image's and text's original color and each text's y position
 * in lists that share indexes with the arrays. set_Color always rebuilds the look from those
 * records, so pressing again never darkens a color twice. Pointer down and up raise onDown or
 * onUp, then set the pressed flag and redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

public class Lobby_Shop_Button_Animation : Button
{
	UnityEvent mOnDown = new UnityEvent();
	UnityEvent mOnUp = new UnityEvent();


	/// <summary>
	/// Filled once in Awake. This list and _font_color follow the order of _texts, and _image_color
	/// follows _images.
	/// </summary>
	List<float> _y_positions = new List<float>();
	List<Color> _image_color = new List<Color>();
	List<Color> _font_color = new List<Color>();
	Image[] _images;
	Text[] _texts;


	private bool _pressed_yn = false;



	#region SetState
	protected override void OnEnable()
	{
		base.OnEnable();
		_pressed_yn = false;
		// Awake runs before OnEnable, so the records exist here. This restores the unpressed look
		// on re-enable even if the pointer-up never came.
		set_Color();
	}

	void set_Color()
	{
		if (_images != null)
		{
			for (int i = 0; i < _images.Length; i++)
			{
				// Each RGB channel is scaled by 0.50196, about 128/255; white (1,1,1) becomes
				// about (0.502,0.502,0.502). Alpha keeps the value taken in Awake.
				_images[i].color = new Color(_pressed_yn ? _image_color[i].r * 0.50196f : _image_color[i].r,
					_pressed_yn ? _image_color[i].g * 0.50196f : _image_color[i].g,
					_pressed_yn ? _image_color[i].b * 0.50196f : _image_color[i].b, _image_color[i].a);
			}
		}

		if (_texts != null)
		{
			for (int i = 0; i < _texts.Length; i++)
			{
				// 폰트의 경우에는 y값도 떨어져있는게 특징. 
				_texts[i].GetComponent<RectTransform>().anchoredPosition = 
					new Vector2(_texts[i].GetComponent<RectTransform>().anchoredPosition.x, _pressed_yn ? _y_positions[i] - 3 : _y_positions[i]);
				_texts[i].color = new Color(_pressed_yn ? _font_color[i].r * 0.50196f : _font_color[i].r,
					_pressed_yn ? _font_color[i].g * 0.50196f : _font_color[i].g, _pressed_yn ? _font_color[i].b * 0.50196f : _font_color[i].b, _font_color[i].a);
			}
		}
	}
	#endregion

	#region IsXXX
	/// <summary>
	/// Button의 비활성화 체크를 체크하여 리턴한다.
	/// </summary>
	public bool IsDisable()
	{
		// Reads interactable from the Button that GetComponent returns.
		return !this.gameObject.GetComponent<Button>().interactable;
	}

	public bool IsButtonInteractable()
	{
		bool value = true;
		return this.gameObject.GetComponent<Button>().interactable == value;
	}

	public bool IsInteractable()
	{
		bool value = true;
		return this.gameObject.GetComponent<Button>().interactable == value;
	}
	public bool IsDisableWhenAutomatic()
	{
		return !this.gameObject.GetComponent<Button>().interactable;
	}

	public bool IsButtonInactive()
	{
		return !this.gameObject.GetComponent<Button>().interactable;
	}

	public bool IsNonInteractable()
	{
		return !this.gameObject.GetComponent<Button>().interactable;
	}
	#endregion

	#region Event
	override public void OnPointerDown(PointerEventData eventData)
	{
		base.OnPointerDown(eventData);
		// Listeners run before the pressed look is drawn.
		mOnDown.Invoke();

		_pressed_yn = true;
		set_Color();
	}

	override public void OnPointerUp(PointerEventData eventData)
	{
		base.OnPointerUp(eventData);
		mOnUp.Invoke();

		_pressed_yn = false;
		set_Color();
	}
	#endregion

	#region Init
	protected override void Awake()
	{
		base.Awake();

		// Passing true also collects inactive children and any Image or Text on this object
		// itself. Children added later are never tracked.
		_images = this.GetComponentsInChildren<Image>(true);
		_texts = this.GetComponentsInChildren<Text>(true);

		if (_texts != null)
		{
			foreach (Text temp in _texts)
			{
				_y_positions.Add(temp.GetComponent<RectTransform>().anchoredPosition.y);
			}
		}

		if (_images != null)
		{
			foreach (Image temp in _images)
			{
				_image_color.Add(temp.color);
			}
		}

		if (_texts != null)
		{
			foreach (Text temp in _texts)
			{
				_font_color.Add(temp.color);
			}
		}
	}
	#endregion

	#region Properties
	public UnityEvent onDown
	{
		get { return mOnDown; }
	}

	public UnityEvent onUp
	{
		get { return mOnUp; }
	}
	#endregion





}
