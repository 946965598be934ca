/*
 * Shows a card by peeling back a covering page: the front image (papers[0].Front) folds away from
 * a corner or edge to expose papers[0].Back, while InitSqueeze sets the card drawn through _uiCard
 * and _cardImage. Hot-spot triggers wired in Start begin a drag, which fixes a DockSide mode and a
 * ScreenCorner, and SetupCorner then caches that corner's geometry. Each frame, Update moves the
 * shared point f toward the pointer and asks CheckRelease whether the flap has left the page or
 * covers more than a third of it. If neither holds, the matching UpdateBook*ToPoint resets the
 * layout through Drag*ToPoint and poses the fold computed by CalcFold*. A release starts
 * TweenForward or TweenBack, whose per-frame callbacks reuse the same pose path. A finished
 * forward tween ends in FlipPages, which leaves only the back image showing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using RALVEREL;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Globalization;

namespace AltaLor
{
	/// <summary>
	/// All geometry is in BookPanel's local space, where the code treats the page as the rectangle
	/// from x = 0 to x = w/2 and from y = -h/2 to y = h/2, w and h being the panel's width and
	/// height; the four corners used throughout are (0, ±h/2) and (w/2, ±h/2).
	/// </summary>
	public class GGSqueeze : MonoBehaviour
	{
		/// <summary>
		/// Outermost parent canvas, picked in Start; its render mode decides how
		/// transformPointMousePosition maps a screen point into panel space.
		/// </summary>
		private Canvas canvas;

		[SerializeField]
		private RectTransform BookPanel;
		[SerializeField]
		private GameObject _ani_open_obj;
		[SerializeField]
		private DOTweenAnimation _ani_close_obj;
		[SerializeField]
		private GameObject _obj_hot_spot;

		/// <summary>
		/// Rotated onto the fold line on each pose and made the parent of both page images during a
		/// fold; FlipPages hides it again.
		/// </summary>
		public Image ClippingPlane;
		/// <summary>
		/// Parked at ClippingPlane's origin on each pose and then reparented to ShadowParent;
		/// hidden by every reset and by FlipPages.
		/// </summary>
		public Image _img_shadow;
		public RectTransform LeftPageTransform;
		/// <summary>
		/// Anchor where every reset places the front image, the back image and ClippingPlane.
		/// </summary>
		public RectTransform RightPageTransform;
		[HideInInspector]
		public int currentPaper;
		[HideInInspector]
		public Paper[] papers;

		/// <summary>
		/// When false, Start and OnEnable hide BookPanel behind the opening animation object and
		/// SetTableDim dims the table buttons; when true, neither happens and OpenCardStart skips
		/// its 0.15 speed increase.
		/// </summary>
		public bool _board_card_yn = false;
		[SerializeField]
		private UICardSqueeze _uiCard;
		[SerializeField]
		private Image _cardImage;
		[SerializeField]
		private GameObject _obj_spot_rightbottom;
		[SerializeField]
		private GameObject _obj_spot_right;
		[SerializeField]
		private GameObject _obj_spot_righttop;
		[SerializeField]
		private GameObject _obj_spot_top;
		[SerializeField]
		private GameObject _obj_spot_bottom;
		[SerializeField]
		private GameObject _obj_spot_leftbottom;
		[SerializeField]
		private GameObject _obj_spot_left;
		[SerializeField]
		private GameObject _obj_spot_lefttop;
		[SerializeField]
		private InputField _inputfield_back;
		[SerializeField]
		private InputField _inputfield_forward;
		/// <summary>
		/// Shown with the given timer by InitSqueeze and hidden as soon as any forward tween
		/// starts.
		/// </summary>
		[SerializeField]
		private GGSqueezeOpenBtn _open_btn;
		/// <summary>
		/// Reset to opaque white by InitSqueeze and faded through their alpha while a tween is
		/// posed in _tweening_pos_clipping.
		/// </summary>
		[SerializeField]
		private Image[] _img_hide_card_value;

		/// <summary>
		/// Card index given to InitSqueeze; CardExtensions turns it into rank and suit.
		/// </summary>
		private ushort _value_card;
		/// <summary>
		/// Set by RefreshByTabChange; OnEnable and OnDisable change the table dimming only while
		/// this is true.
		/// </summary>
		private bool _focused_yn = false;

		/// <summary>
		/// Raised by Flip after FlipPages, which includes the end of every forward tween.
		/// </summary>
		public UnityEvent OnFlip;
		public UnityEvent OnClose;

		/// <summary>
		/// Lower bound for CurrentPaper; values are clamped into StartFlippingPaper to
		/// EndFlippingPaper + 1, which is 0 to 2 with these defaults.
		/// </summary>
		[HideInInspector]
		public int StartFlippingPaper = 0;
		[HideInInspector]
		public int EndFlippingPaper = 1;

		/// <summary>
		/// Gates drag starts, the per-frame UpdateBook and OnMouseRelease; the tween callbacks do
		/// not check it.
		/// </summary>
		public bool interactable = true;
		public bool enableShadowEffect = true;
		/// <summary>
		/// When false, UpdatePages leaves the front page hidden after its reset instead of showing
		/// it again on the right page.
		/// </summary>
		[Tooltip("Uncheck this if the book does not contain transparent pages to improve the overall performance")]
		public bool hasTransparentPages = true;

		/// <summary>
		/// Each Move* call shifts this by 0.3 units on one axis.
		/// </summary>
		private Vector3 test_pos_mouse = new Vector3(163.0f, -6.729982f);
		private Vector3 _pos_update_prev = Vector3.zero;

		private Image _img_left
		{
			get { return img_left; }
			set { img_left = value; }
		}
		private Image _img_right
		{
			get { return img_right; }
			set { img_right = value; }
		}

		private Image img_left;
		private Image img_right;

		/// <summary>
		/// ClippingPlane's local position captured when the second phase in _tweening_pos_clipping
		/// begins; that phase interpolates from here.
		/// </summary>
		private Vector3 clipping_pos = Vector3.zero;

		/// <summary>
		/// Tween speed handed to Tween.ValueTo by TweenBack; OnSpeedBack changes it in steps of
		/// 0.1.
		/// </summary>
		private float _speed_back = 0.3f;
		/// <summary>
		/// Speed for forward tweens started by ReleasePage, TweenForwardDefault and
		/// OnButtonClickOpen; OnSpeedForward changes it in steps of 0.1.
		/// </summary>
		public float _speed_forward = 0.4f;

		/// <summary>
		/// Normal drags a free corner on both axes; Left, Top, Right and Bottom pin the dragged
		/// point to one axis in UpdateBook and use a fixed corner (left-top for Left and Top,
		/// right-bottom for Right and Bottom).
		/// </summary>
		private DockSide _mode;          // Stores the current mode
		/// <summary>
		/// Picks which corner's fold math and pose method run; it is always set together with _mode
		/// when a drag starts.
		/// </summary>
		private ScreenCorner _mode_sub;

		/// <summary>
		/// Edge-pinned start point for the Left, Top, Right and Bottom drags and for OpenCardStart;
		/// each of these copies it into f.
		/// </summary>
		private Vector3 _pos_mouse_drag_start = Vector3.zero;
		/// <summary>
		/// Signed shoelace area of the page rectangle, set in Start; its corners run clockwise, so
		/// the value is negative (for example -120000 for a 400×600 panel), and CheckRelease
		/// compares against a third of its magnitude.
		/// </summary>
		private double _polygonArea;

		/// <summary>
		/// Returns x as given; point and edge are not read, so the edge x from CalcFoldBase passes
		/// through unchanged.
		/// </summary>
		private float AdjustEdgeX(float x, Vector3 point, Vector3 edge)
		{
			return x;
		}

		/// <summary>
		/// Remaining tween time captured when the second clipping phase starts; 0 means that phase
		/// has not begun, and InitSqueeze puts it back to 0.
		/// </summary>
		private float _duration;
		/// <summary>
		/// Seconds summed from Time.deltaTime since the second clipping phase began.
		/// </summary>
		private float _elapsedtime;

		/// <summary>
		/// True from a drag start until ReleasePage or FlipPages clears it; while it is set, Update
		/// drives UpdateBook and any new drag start is ignored.
		/// </summary>
		private bool pageDragging;
		/// <summary>
		/// Lock set by SetTweenLock(true); the next UpdatePages call clears it and returns without
		/// resetting the pages.
		/// </summary>
		private bool _yn_tween;
		/// <summary>
		/// Static, so every instance shares it; when it is set, Update does nothing and ReleasePage
		/// returns true without starting a tween.
		/// </summary>
		private static bool nomore_update;
		/// <summary>
		/// Computed by SetupCorner: radius1 is the distance from _sb to _pos_ebr, which is w/2 for
		/// all four corners, and radius2 is the diagonal of a w/2 × h page.
		/// </summary>
		private float radius1;
		private float radius2;
		/// <summary>
		/// The other corner on the dragged corner's horizontal edge; CalcFoldBase places the fold's
		/// first endpoint at its y.
		/// </summary>
		private Vector3 _sb;
		/// <summary>
		/// The corner vertically opposite _sb; together with _pos_ebr and _pos_ebl it defines the
		/// plane used for world-space pointer raycasts.
		/// </summary>
		private Vector3 _st;
		/// <summary>
		/// Latest drag point after calcPosCorner, stored by every pose method.
		/// </summary>
		private Vector3 _pos_corner;
		/// <summary>
		/// Rest position of the dragged corner; the fold math measures the drag against it, and
		/// TweenBack targets the same point.
		/// </summary>
		private Vector3 _pos_ebr;
		private Vector3 _pos_ebl;

		/// <summary>
		/// Caches the canvas, sizes ClippingPlane and the shadow from BookPanel, records the page
		/// area, wires the hot spots for the platform and, for non-board cards, hides the panel
		/// behind the opening animation.
		/// </summary>
		void Start()
		{
			// GetComponentsInParent lists this object first and its ancestors after it, so the
			// last entry is the outermost canvas.
			Canvas[] canvases = GetComponentsInParent<Canvas>();

			if (canvases.Length > 0)
			{
				canvas = canvases[canvases.Length - 1];
			}
			else
			{
				Debug.LogError("Book Must be a child to canvas diectly or indirectly");
			}

			UpdatePages();

			// width is one page (half the panel width); height is the full panel height.
			float width = BookPanel.rect.width / 2;
			float height = BookPanel.rect.height;

			// ClippingPlane becomes (w + h) wide and 4h tall; for a 400×600 panel that is
			// 1000×2400.
			ClippingPlane.rectTransform.sizeDelta = new Vector2(width * 2 + height, height + height * 3);

			// a1 is the page diagonal and a2 adds half a page width to it; for 400×600, a1 ≈ 632.5
			// and a2 ≈ 732.5, which gives a 200×1465 shadow whose pivot sits about 0.068 of its
			// height from the bottom until a pose replaces it.
			float a1 = Mathf.Sqrt(width * width + height * height);
			float a2 = width / 2 + a1;

			_img_shadow.rectTransform.sizeDelta = new Vector2(width, a2 * 2);
			_img_shadow.rectTransform.pivot = new Vector2(1, width / 2 / (a2 * 2));

			// The page corners in clockwise order; the shoelace area of this list is the reference
			// that CheckRelease scales.
			List<Point2D> _list = new List<Point2D>();

			_list.Add(new Point2D(0, BookPanel.rect.height / 2));
			_list.Add(new Point2D(BookPanel.rect.width / 2, BookPanel.rect.height / 2));
			_list.Add(new Point2D(BookPanel.rect.width / 2, -BookPanel.rect.height / 2));
			_list.Add(new Point2D(0, -BookPanel.rect.height / 2));

			_polygonArea = GetPolygonArea(_list);

			if (null != _inputfield_back)
			{
				// The invariant culture keeps '.' as the decimal separator of the displayed speed,
				// whatever the device locale.
				_inputfield_back.text = _speed_back.ToString("G", CultureInfo.InvariantCulture);
			}
			if (null != _inputfield_forward)
			{
				_inputfield_forward.text = _speed_forward.ToString("G", CultureInfo.InvariantCulture);
			}

			if (_obj_hot_spot.activeSelf)
			{
				// On Windows a drag starts from pointer enter alone and no end handlers are added
				// here, so the drag ends through CheckRelease or a direct OnMouseRelease call.
				if (AppEnvironment.IsWindowsPlatform())
				{
					// A spot without an EventTrigger component is skipped, but the spot objects
					// themselves must be assigned.
					EventTrigger trigger_spot_rightbottom = _obj_spot_rightbottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_rightbottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnRightBottomEnter);
						trigger_spot_rightbottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_right = _obj_spot_right.GetComponent<EventTrigger>();
					if (null != trigger_spot_right)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnRightEnter);
						trigger_spot_right.triggers.Add(entry);
					}

					EventTrigger trigger_spot_righttop = _obj_spot_righttop.GetComponent<EventTrigger>();
					if (null != trigger_spot_righttop)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnRightTopEnter);
						trigger_spot_righttop.triggers.Add(entry);
					}

					EventTrigger trigger_spot_top = _obj_spot_top.GetComponent<EventTrigger>();
					if (null != trigger_spot_top)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnTopEnter);
						trigger_spot_top.triggers.Add(entry);
					}

					EventTrigger trigger_spot_bottom = _obj_spot_bottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_bottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnBottomEnter);
						trigger_spot_bottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_leftbottom = _obj_spot_leftbottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_leftbottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnLeftBottomEnter);
						trigger_spot_leftbottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_left = _obj_spot_left.GetComponent<EventTrigger>();
					if (null != trigger_spot_left)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnLeftEnter);
						trigger_spot_left.triggers.Add(entry);
					}

					EventTrigger trigger_spot_lefttop = _obj_spot_lefttop.GetComponent<EventTrigger>();
					if (null != trigger_spot_lefttop)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.PointerEnter;
						entry.callback.AddListener(OnLeftTopEnter);
						trigger_spot_lefttop.triggers.Add(entry);
					}
				}
				else
				{
					// Other platforms move the four corner spots onto their anchors and register
					// BeginDrag/EndDrag pairs, so lifting the pointer calls OnMouseRelease, which
					// releases backward if the drag is still live.
					_obj_spot_rightbottom.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
					_obj_spot_righttop.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
					_obj_spot_leftbottom.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
					_obj_spot_lefttop.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;

					EventTrigger trigger_spot_rightbottom = _obj_spot_rightbottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_rightbottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnRightBottomBeginDrag);
						trigger_spot_rightbottom.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnRightBottomEndDrag);
						trigger_spot_rightbottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_right = _obj_spot_right.GetComponent<EventTrigger>();
					if (null != trigger_spot_right)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnRightBeginDrag);
						trigger_spot_right.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnRightEndDrag);
						trigger_spot_right.triggers.Add(entry);
					}

					EventTrigger trigger_spot_righttop = _obj_spot_righttop.GetComponent<EventTrigger>();
					if (null != trigger_spot_righttop)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnRightTopBeginDrag);
						trigger_spot_righttop.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnRightTopEndDrag);
						trigger_spot_righttop.triggers.Add(entry);
					}

					EventTrigger trigger_spot_top = _obj_spot_top.GetComponent<EventTrigger>();
					if (null != trigger_spot_top)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnTopBeginDrag);
						trigger_spot_top.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnTopEndDrag);
						trigger_spot_top.triggers.Add(entry);
					}

					EventTrigger trigger_spot_bottom = _obj_spot_bottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_bottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnBottomBeginDrag);
						trigger_spot_bottom.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnBottomEndDrag);
						trigger_spot_bottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_leftbottom = _obj_spot_leftbottom.GetComponent<EventTrigger>();
					if (null != trigger_spot_leftbottom)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnLeftBottomBeginDrag);
						trigger_spot_leftbottom.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnLeftBottomEndDrag);
						trigger_spot_leftbottom.triggers.Add(entry);
					}

					EventTrigger trigger_spot_left = _obj_spot_left.GetComponent<EventTrigger>();
					if (null != trigger_spot_left)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnLeftBeginDrag);
						trigger_spot_left.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnLeftEndDrag);
						trigger_spot_left.triggers.Add(entry);
					}

					EventTrigger trigger_spot_lefttop = _obj_spot_lefttop.GetComponent<EventTrigger>();
					if (null != trigger_spot_lefttop)
					{
						EventTrigger.Entry entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.BeginDrag;
						entry.callback.AddListener(OnLeftTopBeginDrag);
						trigger_spot_lefttop.triggers.Add(entry);

						entry = new EventTrigger.Entry();
						entry.eventID = EventTriggerType.EndDrag;
						entry.callback.AddListener(OnLeftTopEndDrag);
						trigger_spot_lefttop.triggers.Add(entry);
					}
				}
			}

			// Non-board cards keep BookPanel hidden until OnOpenAniEnd shows it after the opening
			// animation.
			if (!_board_card_yn)
			{
				BookPanel.gameObject.SetActive(false);
				if (null != _ani_open_obj)
					_ani_open_obj.SetActive(true);
			}
		}
		/// <summary>
		/// Unity runs this before Start on first activation; it re-dims the table only when this
		/// view is marked focused, and it re-hides the panel for non-board cards each time the
		/// object is enabled.
		/// </summary>
		public void OnEnable()
		{
			if (_focused_yn)
			{
				SetTableDim(true);
			}
			if (!_board_card_yn)
			{
				BookPanel.gameObject.SetActive(false);
				if (null != _ani_open_obj)
					_ani_open_obj.SetActive(true);
			}
		}
		public void OnDisable()
		{
			if (_focused_yn)
			{
				SetTableDim(false);
			}
		}
		/// <summary>
		/// Unfocusing only records the flag; dimming is not cleared here.
		/// </summary>
		public void RefreshByTabChange(bool focused)
		{
			_focused_yn = focused;
			if (_focused_yn)
			{
				SetTableDim(gameObject.activeSelf);
			}
		}
		/// <summary>
		/// Only non-board cards touch the table buttons; the registry may return null, and then
		/// nothing happens.
		/// </summary>
		private void SetTableDim(bool dim)
		{
			if (!_board_card_yn)
			{
				MultiTableButtons2 buttons = Singleton2<GameViewRegistry>.Instance.GetMultiTableButtons();
				if (buttons != null)
				{
					buttons.SetDim(dim, 150f);
				}
			}
		}
		/// <summary>
		/// Loads a new card and returns the page to its covered, undragged state; papers must
		/// contain at least one Paper.
		/// </summary>
		public void InitSqueeze(ushort value, SizeMode sizeMode, PokerPackets._s_timer timer = null)
		{
			// If a Tween component is present, it is disabled and FlipPages runs, which snaps the
			// page to its flipped layout before the new card is set.
			Tween tween = gameObject.GetComponent<Tween>();
			if (tween != null)
			{
				tween.enabled = false;
				_yn_tweening = false;
				FlipPages();
			}

			_value_card = value;
			// The same rank and suit drive both the UI card and the sprite lookup.
			CardRank rank = CardExtensions.ToRankFromIndex(_value_card);
			CardSuit suit = CardExtensions.ToSuit(_value_card);
			if (UnityExtensions.IsValid(_uiCard))
			{
				_uiCard.SetCard(suit, rank);
			}
			if (UnityExtensions.IsValid(_cardImage))
			{
				_cardImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetCardSprite(CardExtensions.GetCardImageNameByType(new Card(rank, suit), sizeMode, ThemeStyle.Auto));
			}
			// Brings back the full alpha that _tweening_pos_clipping fades during a tween.
			for (int i = 0; i < _img_hide_card_value.Length; i++)
			{
				_img_hide_card_value[i].color = new Color(1f, 1f, 1f, 1f);
			}

			// Re-enables the hot spots that SetTweenLock hid, and lays the front page flat on the
			// right page with the back hidden.
			_obj_hot_spot.SetActive(true);
			PageOrderHelper.ShowCanvas(papers[0].Front);
			PageOrderHelper.HideCanvas(papers[0].Back);
			papers[0].Front.GetComponent<RectTransform>().pivot = new Vector2(0, 0);
			papers[0].Front.transform.position = RightPageTransform.transform.position;
			papers[0].Front.transform.localEulerAngles = new Vector3(0, 0, 0);
			papers[0].Front.SetActive(true);

			// Clearing _duration and _elapsedtime lets the next tween start its second clipping
			// phase afresh.
			_yn_tweening = false;
			_duration = 0;
			_elapsedtime = 0;
			clipping_pos = Vector3.zero;
			_pos_update_prev = Vector3.zero;

			// The open button returns with the new timer; TweenForward hides it again.
			if (null != _open_btn)
			{
				_open_btn.gameObject.SetActive(true);
				_open_btn.InitTimer(timer);
			}
		}
		public float Height
		{
			get
			{
				return BookPanel.rect.height;
			}
		}
		/// <summary>
		/// Starts an automatic forward reveal, either from a primed left-edge fold or from an
		/// ongoing drag.
		/// </summary>
		public void OpenCardStart(float speed)
		{
			// Ignored while a tween is running.
			if (_yn_tweening)
			{
				return;
			}

			// With no drag in progress, a Left-mode fold is primed at the top-left corner: f sits
			// one unit right of the corner, so CalcFoldLeftTop sees a pure horizontal move
			// (LeftRight) and folds at x = 0.5.
			if (!pageDragging)
			{
				_mode = DockSide.Left;
				_mode_sub = ScreenCorner.LeftTop;
				SetupCorner(_mode_sub);

				_pos_mouse_drag_start = new Vector3(0, BookPanel.rect.height / 2);
				f = new Vector3(1, BookPanel.rect.height / 2);
				DragLeftTopToPoint(f, false);

				// Non-board cards get 0.15 added to the speed handed to the tween.
				if (!_board_card_yn)
				{
					speed = speed + 0.150f;
				}
			}

			// A drag in progress is taken over; the tween starts from the current f and keeps the
			// drag's mode.
			pageDragging = false;
			SetTweenLock(true);
			TweenForward(true, speed);
		}
		public void MoveLeft()
		{
			test_pos_mouse.x -= 0.3f;
		}
		public void MoveRight()
		{
			test_pos_mouse.x += 0.3f;
		}
		public void MoveUp()
		{
			test_pos_mouse.y += 0.3f;
		}
		public void MoveDown()
		{
			test_pos_mouse.y -= 0.3f;
		}
		/// <summary>
		/// Steps the forward speed by ±0.1 with no lower bound, and mirrors the value into the
		/// input field when one is assigned.
		/// </summary>
		public void OnSpeedForward(bool increase)
		{
			_speed_forward += increase ? 0.1f : -0.1f;
			if (null != _inputfield_forward)
			{
				_inputfield_forward.text = _speed_forward.ToString("G", CultureInfo.InvariantCulture);
			}
		}
		/// <summary>
		/// Same stepping for the back speed, shown in its own input field.
		/// </summary>
		public void OnSpeedBack(bool increase)
		{
			_speed_back += increase ? 0.1f : -0.1f;
			if (null != _inputfield_back)
			{
				_inputfield_back.text = _speed_back.ToString("G", CultureInfo.InvariantCulture);
			}
		}
		public int CurrentPaper
		{
			get
			{
				return currentPaper;
			}
			set
			{
				// The raw value is compared before clamping, so with the defaults, setting 5
				// stores 2 and setting -1 stores 0; UpdatePages runs on every differing
				// assignment, even one that clamps back to the current value.
				if (value != currentPaper)
				{
					if (value < StartFlippingPaper)
					{
						currentPaper = StartFlippingPaper;
					}
					else if (value > EndFlippingPaper + 1)
					{
						currentPaper = EndFlippingPaper + 1;
					}
					else
					{
						currentPaper = value;
					}
					UpdatePages();
				}
			}
		}
		/// <summary>
		/// Both values come from the latest SetupCorner call and stay at zero until a drag or
		/// OpenCardStart has run.
		/// </summary>
		public Vector3 EndBottomLeft
		{
			get { return _pos_ebl; }
		}
		public Vector3 EndBottomRight
		{
			get { return _pos_ebr; }
		}
		public Vector3 GetEndBottomLeftPos()
		{
			return _pos_ebl;
		}
		/// <summary>
		/// Each pose ends by reparenting the shadow here, keeping its world pose, so it moves with
		/// the back image; subclasses may override it.
		/// </summary>
		protected virtual RectTransform ShadowParent
		{
			get { return _img_right.rectTransform; }
		}
		/// <summary>
		/// For the chosen corner, _pos_ebr is that corner, _pos_ebl and _sb are the other corner on
		/// the same horizontal edge, and _st is the corner vertically opposite _sb. For LeftTop on
		/// a 400×600 panel that gives _pos_ebr (0,300), _pos_ebl and _sb (200,300), and _st
		/// (200,-300). Any other ScreenCorner leaves the earlier values in place.
		/// </summary>
		private void SetupCorner(ScreenCorner corner)
		{
			if (ScreenCorner.RightBottom == corner)
			{
				_sb = new Vector3(0, -BookPanel.rect.height / 2);
				_st = new Vector3(0, BookPanel.rect.height / 2);
				_pos_ebr = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2);
				_pos_ebl = new Vector3(0, -BookPanel.rect.height / 2);
			}
			else if (ScreenCorner.LeftBottom == corner)
			{
				_sb = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2);
				_st = new Vector3(BookPanel.rect.width / 2, BookPanel.rect.height / 2);
				_pos_ebr = new Vector3(0, -BookPanel.rect.height / 2);
				_pos_ebl = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2);
			}
			else if (ScreenCorner.RightTop == corner)
			{
				_sb = new Vector3(0, BookPanel.rect.height / 2);
				_st = new Vector3(0, -BookPanel.rect.height / 2);
				_pos_ebr = new Vector3(BookPanel.rect.width / 2, BookPanel.rect.height / 2);
				_pos_ebl = new Vector3(0, BookPanel.rect.height / 2);
			}
			else if (ScreenCorner.LeftTop == corner)
			{
				_sb = new Vector3(BookPanel.rect.width / 2, BookPanel.rect.height / 2);
				_st = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2);
				_pos_ebr = new Vector3(0, BookPanel.rect.height / 2);
				_pos_ebl = new Vector3(BookPanel.rect.width / 2, BookPanel.rect.height / 2);
			}

			radius1 = Vector2.Distance(_sb, _pos_ebr);
			float width = BookPanel.rect.width / 2;
			float height = BookPanel.rect.height;
			radius2 = Mathf.Sqrt(width * width + height * height);
		}
		/// <summary>
		/// Resets page placement unless a tween lock is pending.
		/// </summary>
		public void UpdatePages()
		{
			// A pending lock is consumed here, so the first UpdatePages after SetTweenLock(true)
			// leaves the pages untouched; during a tween this is the first pose's Drag*ToPoint
			// call.
			if (_yn_tween)
			{
				SetTweenLock(false);
				return;
			}

			// Both page canvases are hidden and moved back under BookPanel.
			PageOrderHelper.HideCanvas(papers[0].Front);
			papers[0].Front.transform.SetParent(BookPanel.transform);
			PageOrderHelper.HideCanvas(papers[0].Back);
			papers[0].Back.transform.SetParent(BookPanel.transform);

			// With transparent pages the front is shown again as sibling 1 and snapped onto
			// RightPageTransform.
			if (hasTransparentPages)
			{
				PageOrderHelper.ShowCanvas(papers[0].Front);
				papers[0].Front.transform.SetSiblingIndex(1);
				PageOrderHelper.CopyTransform(RightPageTransform.transform, papers[0].Front.transform);
			}
		}
		/// <summary>
		/// Locking also hides the hot spots; unlocking leaves them as they are, and InitSqueeze is
		/// what turns them back on.
		/// </summary>
		private void SetTweenLock(bool locked)
		{
			_yn_tween = locked;
			if (_yn_tween)
			{
				_obj_hot_spot.SetActive(false);
			}
		}
		/// <summary>
		/// Shoelace formula: it sums the cross products of consecutive vertices, wrapping the last
		/// back to the first, and halves the total. The sign follows the winding, negative for
		/// clockwise with y up, and an empty or single-point list gives 0. Example:
		/// (0,0),(2,0),(2,1),(0,1) gives (0+2+2+0)/2 = 2.
		/// </summary>
		public double GetPolygonArea(List<Point2D> points)
		{
			double area = 0;
			int count = points.Count;
			for (int i = 0; i < count; i++)
			{
				int next = (i + 1) % count;
				Point2D p1 = points[i];
				Point2D p2 = points[next];
				area += p1.X * p2.Y - p2.X * p1.Y;
			}
			area /= 2;
			return area;
		}
		/// <summary>
		/// Resets both page images and ClippingPlane to the unfolded layout for a left-top fold;
		/// with bUpdateDragOnly false it then poses the fold through UpdateBookLTTRToPoint(true,
		/// ...), whose true argument keeps that method from calling back here.
		/// </summary>
		public void DragLeftTopToPoint(Vector3 point, bool bUpdateDragOnly = false)
		{
			// 내부에서 호출할 때, false -> true

			UpdatePages();

			// Front image: bottom-left pivot, placed on RightPageTransform, unrotated, at unit
			// scale and active.
			_img_left = papers[0].Front.GetComponent<Image>();
			_img_left.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_left.gameObject);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_left.transform.position = RightPageTransform.transform.position;
			_img_left.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_left.transform.localScale = new Vector2(1.0f, 1.0f);
			if (!_img_left.gameObject.activeSelf)
			{
				_img_left.gameObject.SetActive(true);
			}

			// The back image starts hidden; its final pivot (1,1) is the top-right corner, the
			// horizontal mirror of the dragged top-left corner, and the pose later puts that pivot
			// on the drag point.
			_img_right = papers[0].Back.GetComponent<Image>();
			_img_right.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.rectTransform.pivot = new Vector2(1, 1);
			_img_right.gameObject.SetActive(false);

			// The shadow stays off until a pose turns it on, and only when enableShadowEffect is
			// set.
			_img_shadow.gameObject.SetActive(false);

			// ClippingPlane goes back to pivot (1, 0.75) on the right page, unrotated; the pose
			// may change the pivot and turns it onto the fold line.
			ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.75f);
			ClippingPlane.transform.position = RightPageTransform.transform.position;
			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, 0);
			ClippingPlane.transform.localScale = new Vector2(1.0f, 1.0f);
			ClippingPlane.gameObject.SetActive(true);

			if (!bUpdateDragOnly)
				UpdateBookLTTRToPoint(true, point);
		}
		/// <summary>
		/// Same reset as the left-top variant, except that the back pivot is (1,0), the
		/// bottom-right corner, and the pose runs through UpdateBookLBTRToPoint.
		/// </summary>
		public void DragLeftBottomToPoint(Vector3 point, bool bUpdateDragOnly = false)
		{
			// 내부에서 호출할 때, false -> true

			UpdatePages();

			_img_left = papers[0].Front.GetComponent<Image>();
			_img_left.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_left.gameObject);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_left.transform.position = RightPageTransform.transform.position;
			_img_left.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_left.transform.localScale = new Vector2(1.0f, 1.0f);
			if (!_img_left.gameObject.activeSelf)
			{
				_img_left.gameObject.SetActive(true);
			}

			_img_right = papers[0].Back.GetComponent<Image>();
			_img_right.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.rectTransform.pivot = new Vector2(1, 0);
			_img_right.gameObject.SetActive(false);

			_img_shadow.gameObject.SetActive(false);

			ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.75f);
			ClippingPlane.transform.position = RightPageTransform.transform.position;
			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, 0);
			ClippingPlane.transform.localScale = new Vector2(1.0f, 1.0f);
			ClippingPlane.gameObject.SetActive(true);

			if (!bUpdateDragOnly)
				UpdateBookLBTRToPoint(true, point);
		}
		/// <summary>
		/// Right-top reset: the back pivot is (0,1), the top-left corner, and the pose runs through
		/// UpdateBookRTTLToPoint.
		/// </summary>
		public void DragRightTopToPoint(Vector3 point, bool bUpdateDragOnly = false)
		{
			// 내부에서 호출할 때, false -> true

			UpdatePages();

			_img_left = papers[0].Front.GetComponent<Image>();
			_img_left.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_left.gameObject);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_left.transform.position = RightPageTransform.transform.position;
			_img_left.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_left.transform.localScale = new Vector2(1.0f, 1.0f);
			if (!_img_left.gameObject.activeSelf)
			{
				_img_left.gameObject.SetActive(true);
			}


			_img_right = papers[0].Back.GetComponent<Image>();
			_img_right.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.rectTransform.pivot = new Vector2(0, 1);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.rectTransform.pivot = new Vector2(0, 1);
			_img_right.gameObject.SetActive(false);

			_img_shadow.gameObject.SetActive(false);

			ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.75f);
			ClippingPlane.transform.position = RightPageTransform.transform.position;
			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, 0);
			ClippingPlane.transform.localScale = new Vector2(1.0f, 1.0f);
			ClippingPlane.gameObject.SetActive(true);

			if (!bUpdateDragOnly)
				UpdateBookRTTLToPoint(true, point);
		}
		/// <summary>
		/// Right-bottom reset: the back pivot is (0,0), ClippingPlane's default pivot is (1, 0.25)
		/// instead of 0.75, and the pose runs through UpdateBookRBTLToPoint.
		/// </summary>
		public void DragRightBottomToPoint(Vector3 point, bool bUpdateDragOnly = false)
		{
			// 내부에서 호출할 때, false -> true

			UpdatePages();

			_img_left = papers[0].Front.GetComponent<Image>();
			_img_left.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_left.gameObject);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_left.transform.position = RightPageTransform.transform.position;
			_img_left.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_left.transform.localScale = new Vector2(1.0f, 1.0f);
			if (!_img_left.gameObject.activeSelf)
			{
				_img_left.gameObject.SetActive(true);
			}

			_img_right = papers[0].Back.GetComponent<Image>();
			_img_right.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.gameObject.SetActive(false);


			_img_shadow.gameObject.SetActive(false);

			ClippingPlane.rectTransform.pivot = new Vector2(1, 0.25f);
			ClippingPlane.transform.position = RightPageTransform.transform.position;
			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, 0);
			ClippingPlane.transform.localScale = new Vector2(1.0f, 1.0f);
			ClippingPlane.gameObject.SetActive(true);

			if (!bUpdateDragOnly)
				UpdateBookRBTLToPoint(true, point);
		}

		/// <summary>
		/// Starts a free right-top corner drag unless a drag is already live, the view is not
		/// interactable or a tween is running; f takes the pointer position in panel space, and the
		/// first pose is drawn at once.
		/// </summary>
		public void OnMouseDragRightTop()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Normal;
				_mode_sub = ScreenCorner.RightTop;
				SetupCorner(_mode_sub);
				f = transformPointMousePosition(Input.mousePosition);
				DragRightTopToPoint(f);
			}
		}
		/// <summary>
		/// Pointer-enter entry point, registered on Windows.
		/// </summary>
		private void OnRightTopEnter(BaseEventData eventData)
		{
			OnMouseDragRightTop();
		}
		/// <summary>
		/// Begin-drag entry point, registered on other platforms.
		/// </summary>
		private void OnRightTopBeginDrag(BaseEventData eventData)
		{
			OnMouseDragRightTop();
		}
		private void OnTopBeginDrag(BaseEventData eventData)
		{
			OnMouseDragTop();
		}
		/// <summary>
		/// Top-edge drag: it uses the left-top corner but pins the start to (0, h/2), keeping only
		/// the pointer's z; UpdateBook then moves it along y only, at x = 0.
		/// </summary>
		public void OnMouseDragTop()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Top;
				_mode_sub = ScreenCorner.LeftTop;
				SetupCorner(_mode_sub);
				_pos_mouse_drag_start = transformPointMousePosition(Input.mousePosition);
				_pos_mouse_drag_start = new Vector3(0, BookPanel.rect.height / 2, _pos_mouse_drag_start.z);
				f = _pos_mouse_drag_start;
				DragLeftTopToPoint(f);
			}
		}
		private void OnTopEnter(BaseEventData eventData)
		{
			OnMouseDragTop();
		}
		/// <summary>
		/// Free right-bottom corner drag, with the same guards as the other corner starts.
		/// </summary>
		public void OnMouseDragRightBottom()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Normal;
				_mode_sub = ScreenCorner.RightBottom;
				SetupCorner(_mode_sub);
				f = transformPointMousePosition(Input.mousePosition);
				DragRightBottomToPoint(f);
			}
		}
		private void OnRightBottomEnter(BaseEventData eventData)
		{
			OnMouseDragRightBottom();
		}
		private void OnRightBottomBeginDrag(BaseEventData eventData)
		{
			OnMouseDragRightBottom();
		}
		/// <summary>
		/// Bottom-edge drag: it starts pinned at (w/2, -h/2) and moves along y only, at x = w/2.
		/// </summary>
		public void OnMouseDragBottom()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Bottom;
				_mode_sub = ScreenCorner.RightBottom;
				SetupCorner(_mode_sub);

				_pos_mouse_drag_start = transformPointMousePosition(Input.mousePosition);
				_pos_mouse_drag_start = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2, _pos_mouse_drag_start.z);
				f = _pos_mouse_drag_start;
				DragRightBottomToPoint(f);
			}
		}
		private void OnBottomBeginDrag(BaseEventData eventData)
		{
			OnMouseDragBottom();
		}
		private void OnBottomEnter(BaseEventData eventData)
		{
			OnMouseDragBottom();
		}
		/// <summary>
		/// Free left-bottom corner drag.
		/// </summary>
		public void OnMouseDragLeftBottom()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Normal;
				_mode_sub = ScreenCorner.LeftBottom;
				SetupCorner(_mode_sub);
				f = transformPointMousePosition(Input.mousePosition);
				DragLeftBottomToPoint(f);
			}
		}
		private void OnLeftBottomEnter(BaseEventData eventData)
		{
			OnMouseDragLeftBottom();
		}
		private void OnLeftBottomBeginDrag(BaseEventData eventData)
		{
			OnMouseDragLeftBottom();
		}
		/// <summary>
		/// Free left-top corner drag.
		/// </summary>
		public void OnMouseDragLeftTop()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Normal;
				_mode_sub = ScreenCorner.LeftTop;
				SetupCorner(_mode_sub);
				f = transformPointMousePosition(Input.mousePosition);
				DragLeftTopToPoint(f);
			}
		}
		private void OnLeftTopEnter(BaseEventData eventData)
		{
			OnMouseDragLeftTop();
		}
		private void OnLeftTopBeginDrag(BaseEventData eventData)
		{
			OnMouseDragLeftTop();
		}
		/// <summary>
		/// Left-edge drag: it starts pinned at (0, h/2) and moves along x only, at y = h/2, so the
		/// fold stays vertical.
		/// </summary>
		public void OnMouseDragLeft()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Left;
				_mode_sub = ScreenCorner.LeftTop;
				SetupCorner(_mode_sub);

				_pos_mouse_drag_start = transformPointMousePosition(Input.mousePosition);
				_pos_mouse_drag_start = new Vector3(0, BookPanel.rect.height / 2, _pos_mouse_drag_start.z);
				f = _pos_mouse_drag_start;
				DragLeftTopToPoint(f);
			}
		}
		private void OnLeftEnter(BaseEventData eventData)
		{
			OnMouseDragLeft();
		}
		private void OnLeftBeginDrag(BaseEventData eventData)
		{
			OnMouseDragLeft();
		}
		/// <summary>
		/// Right-edge drag: it starts pinned at (w/2, -h/2) and moves along x only, at y = -h/2.
		/// </summary>
		public void OnMouseDragRight()
		{
			if (pageDragging)
			{
				return;
			}

			if (interactable && !_yn_tweening)
			{
				pageDragging = true;
				_mode = DockSide.Right;
				_mode_sub = ScreenCorner.RightBottom;
				SetupCorner(_mode_sub);
				_pos_mouse_drag_start = transformPointMousePosition(Input.mousePosition);
				_pos_mouse_drag_start = new Vector3(BookPanel.rect.width / 2, -BookPanel.rect.height / 2, _pos_mouse_drag_start.z);
				f = _pos_mouse_drag_start;
				DragRightBottomToPoint(f);
			}
		}
		private void OnRightEnter(BaseEventData eventData)
		{
			OnMouseDragRight();
		}
		private void OnRightBeginDrag(BaseEventData eventData)
		{
			OnMouseDragRight();
		}

		/// <summary>
		/// Always releases backward; ReleasePage ignores the call when no drag is live, for example
		/// after CheckRelease has already released the page.
		/// </summary>
		public void OnMouseRelease()
		{
			if (interactable)
			{
				ReleasePage(NavigationDirection.Back);
			}
		}
		private void OnRightEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnRightBottomEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnRightTopEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnTopEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnBottomEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnLeftBottomEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnLeftEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}
		private void OnLeftTopEndDrag(BaseEventData eventData)
		{
			OnMouseRelease();
		}

		/// <summary>
		/// True while a forward or back tween runs, from TweenForward or TweenBack until its
		/// completion callback; it blocks drag starts and OpenCardStart.
		/// </summary>
		private bool _yn_tweening = false;

		/// <summary>
		/// Converts a world point into BookPanel space; the Vector2 cast drops z.
		/// </summary>
		public Vector3 transformPoint(Vector3 aPoint)
		{
			return (Vector2)BookPanel.InverseTransformPoint(aPoint);
		}
		public Vector3 transformPointMousePosition(Vector3 screenPoint)
		{
			// Screen-space-camera canvas: the point is projected through the canvas camera at the
			// canvas plane distance.
			if (canvas.renderMode == RenderMode.ScreenSpaceCamera)
			{
				Vector3 point = canvas.worldCamera.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, canvas.planeDistance));
				return (Vector2)BookPanel.InverseTransformPoint(point);
			}
			else if (canvas.renderMode == RenderMode.WorldSpace)
			{
				// World-space canvas: a ray from Camera.main through the mouse position is cast
				// onto the plane through three cached corners, which this component's transform
				// puts into world space.
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

				Vector3 worldPoint_EndBottomRight = transform.TransformPoint(_pos_ebr);
				Vector3 worldPoint_EndBottomLeft = transform.TransformPoint(_pos_ebl);
				Vector3 worldPoint_StartTop = transform.TransformPoint(_st);

				Plane plane = new Plane(worldPoint_EndBottomRight, worldPoint_EndBottomLeft, worldPoint_StartTop);

				float dis;
				plane.Raycast(ray, out dis);

				return (Vector2)BookPanel.InverseTransformPoint(ray.GetPoint(dis));
			}
			else
			{
				// Overlay canvas: the screen point is used directly as a world position.
				return (Vector2)BookPanel.InverseTransformPoint(screenPoint);
			}
		}
		public void OnButtonClickOpen()
		{
			OpenCardStart(_speed_forward);
		}
		/// <summary>
		/// Completes a flip and then notifies OnFlip listeners.
		/// </summary>
		public void Flip()
		{
			FlipPages();
			if (null != OnFlip)
			{
				OnFlip.Invoke();
			}
		}
		/// <summary>
		/// Puts the page in its final state: the drag ends, and the front, the shadow and
		/// ClippingPlane are hidden, leaving only the back image on RightPageTransform, turned 180°
		/// in Top and Bottom modes.
		/// </summary>
		private void FlipPages()
		{
			pageDragging = false;
			// Falls back to papers[0] when the cached images were never set or have been
			// destroyed, for example when InitSqueeze calls this before any drag.
			if (!UnityExtensions.IsValid(_img_left))
			{
				_img_left = papers[0].Front.GetComponent<Image>();
			}
			if (!UnityExtensions.IsValid(_img_right))
			{
				_img_right = papers[0].Back.GetComponent<Image>();
			}

			_img_left.transform.SetParent(BookPanel.transform, true);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.SetParent(BookPanel.transform, true);
			// Runs between reparenting and repositioning; if a tween lock is pending, it only
			// clears the lock.
			UpdatePages();
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.position = RightPageTransform.transform.position;
			if (_mode == DockSide.Top || _mode == DockSide.Bottom)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
			}
			else
			{
				_img_right.transform.localEulerAngles = Vector3.zero;
			}

			_img_shadow.gameObject.SetActive(false);
			ClippingPlane.gameObject.SetActive(false);
			_img_left.gameObject.SetActive(false);

			// The back image is fetched again and placed with a centred pivot; this is the layout
			// left after the flip.
			PageOrderHelper.ShowCanvas(papers[0].Back);
			_img_right = papers[0].Back.GetComponent<Image>();
			_img_right.transform.SetParent(BookPanel.transform, true);
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.rectTransform.pivot = new Vector2(0, 0);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.rectTransform.pivot = new Vector2(0.5f, 0.5f);
			if (_mode == DockSide.Top || _mode == DockSide.Bottom)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
			}
			else
			{
				_img_right.transform.localEulerAngles = Vector3.zero;
			}
			_img_right.gameObject.SetActive(true);
		}

		/// <summary>
		/// Finds the fold as the perpendicular bisector of StartPoint (the drag point) and
		/// TargetPoint (the corner's rest position). new_ebr is their midpoint, new_ebl is where
		/// the bisector meets y = TargetPoint.y (stored as _sb.y, the same value for every corner),
		/// and the return value is the bisector's direction in degrees. Example: start (100,200),
		/// target (0,300) gives midpoint (50,250), cita 135°, tan -1, ebl x = 50 + 50 = 100 and
		/// angle atan2(50,50) = 45°.
		/// </summary>
		private float CalcFoldBase(Vector3 StartPoint, Vector3 TargetPoint, out Vector3 new_ebl_position, out Vector3 new_ebr_position)
		{
			new_ebr_position = (StartPoint + TargetPoint) / 2;

			float yy = TargetPoint.y - new_ebr_position.y;
			float xx = TargetPoint.x - new_ebr_position.x;
			float cita = Mathf.Atan2(yy, xx);

			// x = M.x − yy²/xx solves (P − M)·(T − M) = 0 for P.y = T.y; when xx is 0 (a pure
			// vertical drag) the tangent is huge, and the callers' coordinate-equality tests
			// replace that result.
			float new_ebl_x_position = new_ebr_position.x - yy * Mathf.Tan(cita);
			new_ebl_x_position = AdjustEdgeX(new_ebl_x_position, TargetPoint, _sb);

			new_ebl_position = new Vector3(new_ebl_x_position, _sb.y, 0);

			float dif_y = new_ebl_position.y - new_ebr_position.y;
			float dif_x = new_ebl_position.x - new_ebr_position.x;

			return Mathf.Atan2(dif_y, dif_x) * Mathf.Rad2Deg;
		}
		/// <summary>
		/// Turns the raw bisector into fold endpoints clipped to the page for a left-top drag and
		/// classifies the drag by exact float equality: None when the point sits on the corner,
		/// LeftRight for a purely horizontal move, TopDown for a purely vertical one, and Normal
		/// otherwise.
		/// </summary>
		private float CalcFoldLeftTop(Vector3 StartPoint, Vector3 TargetPoint, out Vector3 new_ebl_position, out Vector3 new_ebr_position, out LayoutDirection calc_mode)
		{
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;
			float height = BookPanel.rect.height;

			float angle = CalcFoldBase(StartPoint, TargetPoint, out new_ebl_position, out new_ebr_position);
			if (StartPoint.x == TargetPoint.x && StartPoint.y == TargetPoint.y)
			{
				// No movement: angle 0, and both endpoints fall back to the resting edge corners.
				calc_mode = LayoutDirection.None;
				angle = 0;
				new_ebr_position = _pos_ebr;
				new_ebl_position = _pos_ebl;
			}
			else if (90 == Math.Abs(angle) || 270 == Math.Abs(angle) || StartPoint.y == TargetPoint.y)
			{
				// Horizontal-only drag from x = 0: a vertical fold halfway to the point, so a
				// point at x 120 folds at x 60 from the bottom edge to the top edge.
				calc_mode = LayoutDirection.LeftRight;
				angle = -90;
				float x_pos = StartPoint.x / 2;
				new_ebr_position = new Vector3(x_pos, -half_h);
				new_ebl_position = new Vector3(x_pos, half_h);
			}
			else if (0 == Math.Abs(angle) || 180 == Math.Abs(angle) || StartPoint.x == TargetPoint.x)
			{
				// Vertical-only drag: a horizontal fold halfway between the top edge and the
				// point; with h/2 = 300 and the point at y 100, y = 300 − 200/2 = 200.
				calc_mode = LayoutDirection.TopDown;
				angle = 0;
				float y_pos = half_h - (half_h - StartPoint.y) / 2;
				new_ebr_position = new Vector3(_pos_ebr.x, y_pos);
				new_ebl_position = new Vector3(_pos_ebl.x, y_pos);
			}
			else
			{
				calc_mode = LayoutDirection.Normal;
				float tan = (float)Math.Tan(angle * Math.PI / 180);
				// Fold rising to the right: ebr moves to the left-edge crossing at y = h/2 −
				// ebl.x·tan, or to the bottom edge if that crossing falls below the page, and an
				// ebl past the right edge is pulled onto it. Example with w/2 = 200 and h/2 = 300,
				// point (300,100): ebl x ≈ 216.7, angle ≈ 56.3°, tan 1.5, giving ebr (0,-25) and
				// ebl (200,275).
				if (0 < angle && angle < 90)
				{
					float y_pos = new_ebl_position.x * tan;
					y_pos = half_h - y_pos;
					if (y_pos >= -half_h)
					{
						new_ebr_position = new Vector3(0, y_pos);
					}
					else
					{
						float x_pos = height / tan;
						x_pos = new_ebl_position.x - x_pos;
						new_ebr_position = new Vector3(x_pos, -half_h);
					}
					if (half_w < new_ebl_position.x)
					{
						float y_pos_2 = (new_ebl_position.x - half_w) * tan;
						y_pos_2 = half_h - y_pos_2;
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
				}
				else
				{
					// Other angles: ebr takes ebl while it lies at x ≥ 0, otherwise the left-edge
					// crossing; ebl then moves to the right-edge crossing, or to the bottom edge
					// when that crossing lies below the page.
					if (0 <= new_ebl_position.x)
					{
						new_ebr_position = new_ebl_position;
					}
					else
					{
						float y_pos = -new_ebl_position.x * tan;
						y_pos = half_h + y_pos;
						new_ebr_position = new Vector3(0, y_pos);
					}

					float y_pos_2 = (half_w - new_ebl_position.x) * tan;
					y_pos_2 = half_h + y_pos_2;
					if (y_pos_2 >= -half_h)
					{
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
					else
					{
						float x_pos_2 = height / tan;
						x_pos_2 = new_ebl_position.x - x_pos_2;
						new_ebl_position = new Vector3(x_pos_2, -half_h);
					}
				}
			}

			return angle;
		}
		/// <summary>
		/// Mirror of CalcFoldLeftTop about the horizontal axis for a corner resting at (0, -h/2):
		/// TopDown folds halfway between the bottom edge and the point, and the Normal branch clips
		/// against the top edge instead of the bottom.
		/// </summary>
		private float CalcFoldLeftBottom(Vector3 StartPoint, Vector3 TargetPoint, out Vector3 new_ebl_position, out Vector3 new_ebr_position, out LayoutDirection calc_mode)
		{
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;
			float height = BookPanel.rect.height;

			float angle = CalcFoldBase(StartPoint, TargetPoint, out new_ebl_position, out new_ebr_position);
			if (StartPoint.x == TargetPoint.x && StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.None;
				angle = 0;
				new_ebr_position = _pos_ebr;
				new_ebl_position = _pos_ebl;
			}
			else if (90 == Math.Abs(angle) || 270 == Math.Abs(angle) || StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.LeftRight;
				angle = -90;
				float x_pos = StartPoint.x / 2;
				new_ebr_position = new Vector3(x_pos, -half_h);
				new_ebl_position = new Vector3(x_pos, half_h);
			}
			else if (0 == Math.Abs(angle) || 180 == Math.Abs(angle) || StartPoint.x == TargetPoint.x)
			{
				calc_mode = LayoutDirection.TopDown;
				angle = 0;
				// Halfway between the bottom edge and the point, so with h/2 = 300 and the point
				// at y -100 the result is -300 + 200/2 = -200.
				float y_pos = -half_h + (StartPoint.y + half_h) / 2;
				new_ebr_position = new Vector3(_pos_ebr.x, y_pos);
				new_ebl_position = new Vector3(_pos_ebl.x, y_pos);
			}
			else
			{
				calc_mode = LayoutDirection.Normal;
				float tan = (float)Math.Tan(angle * Math.PI / 180);
				// Angles between -90° and 0°: ebr goes to the left-edge crossing at y = -h/2 −
				// ebl.x·tan, or to the top edge when that crossing lies above the page, and an ebl
				// at or past the right edge is pulled onto it.
				if (0 > angle && angle > -90)
				{
					float y_pos = new_ebl_position.x * tan;
					y_pos = -half_h - y_pos;
					if (y_pos <= half_h)
					{
						new_ebr_position = new Vector3(0, y_pos);
					}
					else
					{
						float x_pos = height / tan;
						x_pos = new_ebl_position.x + x_pos;
						new_ebr_position = new Vector3(x_pos, half_h);
					}
					if (new_ebl_position.x >= half_w)
					{
						float y_pos_2 = (new_ebl_position.x - half_w) * tan;
						y_pos_2 = -half_h - y_pos_2;
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
				}
				else
				{
					// Remaining angles: ebr takes ebl while it lies at x > 0, otherwise the
					// left-edge crossing; ebl then moves to the right-edge crossing, or to the top
					// edge when that crossing lies above the page.
					if (0 < new_ebl_position.x)
					{
						new_ebr_position = new_ebl_position;
					}
					else
					{
						float y_pos = -new_ebl_position.x * tan;
						y_pos = -half_h + y_pos;
						new_ebr_position = new Vector3(0, y_pos);
					}
					float y_pos_2 = (half_w - new_ebl_position.x) * tan;
					y_pos_2 = -half_h + y_pos_2;
					if (y_pos_2 <= half_h)
					{
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
					else
					{
						float x_pos_2 = height / tan;
						x_pos_2 = new_ebl_position.x + x_pos_2;
						new_ebl_position = new Vector3(x_pos_2, half_h);
					}
				}
			}
			return angle;
		}
		/// <summary>
		/// Fold for a corner resting at (w/2, -h/2); the degenerate cases mirror those of the left
		/// corners around the right edge.
		/// </summary>
		private float CalcFoldRightBottom(Vector3 StartPoint, Vector3 TargetPoint, out Vector3 new_ebl_position, out Vector3 new_ebr_position, out LayoutDirection calc_mode)
		{
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;
			float height = BookPanel.rect.height;

			float angle = CalcFoldBase(StartPoint, TargetPoint, out new_ebl_position, out new_ebr_position);
			if (StartPoint.x == TargetPoint.x && StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.None;
				angle = 0;
				new_ebr_position = _pos_ebr;
				new_ebl_position = _pos_ebl;
			}
			else if (90 == Math.Abs(angle) || 270 == Math.Abs(angle) || StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.LeftRight;
				angle = -90;
				// Halfway between the right edge and the point: with w/2 = 200 and the point at x
				// 80, the fold sits at 200 − 120/2 = 140.
				float x_pos = half_w - (half_w - StartPoint.x) / 2;
				new_ebr_position = new Vector3(x_pos, -half_h);
				new_ebl_position = new Vector3(x_pos, half_h);
			}
			else if (0 == Math.Abs(angle) || 180 == Math.Abs(angle) || StartPoint.x == TargetPoint.x)
			{
				calc_mode = LayoutDirection.TopDown;
				angle = 0;
				float y_pos = -half_h + (StartPoint.y + half_h) / 2;
				new_ebr_position = new Vector3(_pos_ebr.x, y_pos);
				new_ebl_position = new Vector3(_pos_ebl.x, y_pos);
			}
			else
			{
				calc_mode = LayoutDirection.Normal;
				float tan = (float)Math.Tan(angle * Math.PI / 180);
				// Angles below -90°: ebr goes to the right-edge crossing or, when that lies above
				// the page, to the top edge, and an ebl left of x = 0 is pulled onto the left
				// edge.
				if (-90 > angle)
				{
					float y_pos = -half_h + (half_w - new_ebl_position.x) * tan;
					if (y_pos <= half_h)
					{
						new_ebr_position = new Vector3(half_w, y_pos);
					}
					else
					{
						float x_pos = new_ebl_position.x + height / tan;
						new_ebr_position = new Vector3(x_pos, half_h);
					}
					if (0 > new_ebl_position.x)
					{
						float y_pos_2 = -half_h + -new_ebl_position.x * tan;
						new_ebl_position = new Vector3(0, y_pos_2);
					}
				}
				else
				{
					// Remaining angles: ebr takes ebl while it lies within x ≤ w/2, otherwise the
					// right-edge crossing; ebl moves to the left-edge crossing, or to the top edge
					// when that crossing lies above the page.
					if (new_ebl_position.x <= half_w)
					{
						new_ebr_position = new_ebl_position;
					}
					else
					{
						float y_gap = (new_ebl_position.x - half_w) * tan;
						new_ebr_position = new Vector3(half_w, -half_h - y_gap);
					}

					float y_pos_2 = new_ebl_position.x * tan;
					y_pos_2 = -half_h - y_pos_2;
					if (y_pos_2 <= half_h)
					{
						new_ebl_position = new Vector3(0, y_pos_2);
					}
					else
					{
						float x_pos_2 = height / tan;
						x_pos_2 = new_ebl_position.x + x_pos_2;
						new_ebl_position = new Vector3(x_pos_2, half_h);
					}
				}
			}

			return angle;
		}
		/// <summary>
		/// Fold for a corner resting at (w/2, h/2): TopDown folds halfway down from the top edge
		/// and LeftRight halfway in from the right edge.
		/// </summary>
		private float CalcFoldRightTop(Vector3 StartPoint, Vector3 TargetPoint, out Vector3 new_ebl_position, out Vector3 new_ebr_position, out LayoutDirection calc_mode)
		{
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;
			float height = BookPanel.rect.height;

			// Logged on every call, which means every frame of a right-top drag or tween and every
			// CheckRelease for that corner.
			Debug.Log("==== Calc_T0_T1_Angle_ForRightTop c.x:" + StartPoint.x.ToString() + " c.y:" + StartPoint.y.ToString());

			float angle = CalcFoldBase(StartPoint, TargetPoint, out new_ebl_position, out new_ebr_position);
			if (StartPoint.x == TargetPoint.x && StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.None;
				angle = 0;
				new_ebr_position = _pos_ebr;
				new_ebl_position = _pos_ebl;
			}
			else if (90 == Math.Abs(angle) || 270 == Math.Abs(angle) || StartPoint.y == TargetPoint.y)
			{
				calc_mode = LayoutDirection.LeftRight;
				angle = -90;
				float x_pos = half_w - (half_w - StartPoint.x) / 2;
				new_ebr_position = new Vector3(x_pos, -half_h);
				new_ebl_position = new Vector3(x_pos, half_h);
			}
			else if (0 == Math.Abs(angle) || 180 == Math.Abs(angle) || StartPoint.x == TargetPoint.x)
			{
				calc_mode = LayoutDirection.TopDown;
				angle = 0;
				float y_pos = half_h - (half_h - StartPoint.y) / 2;
				new_ebr_position = new Vector3(_pos_ebr.x, y_pos);
				new_ebl_position = new Vector3(_pos_ebl.x, y_pos);
			}
			else
			{
				calc_mode = LayoutDirection.Normal;
				float tan = (float)Math.Tan(angle * Math.PI / 180);

				// Angles between 90° and 180°: ebr takes ebl while it lies at x > 0, otherwise the
				// left-edge crossing; ebl goes to the bottom-edge crossing while that lies left of
				// w/2, otherwise to the right-edge crossing.
				if (90 < angle && angle < 180)
				{
					if (0 < new_ebl_position.x)
					{
						new_ebr_position = new_ebl_position;
					}
					else
					{
						float y_pos = -new_ebl_position.x * tan;
						y_pos = half_h + y_pos;
						new_ebr_position = new Vector3(0, y_pos);
					}

					float x_pos = height / tan;
					x_pos = new_ebl_position.x - x_pos;
					if (x_pos < half_w)
					{
						new_ebl_position = new Vector3(x_pos, -half_h);
					}
					else
					{
						float y_pos_2 = (half_w - new_ebl_position.x) * tan;
						y_pos_2 = half_h + y_pos_2;
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
				}
				else
				{
					// Other angles: ebr goes to the bottom-edge crossing when that lies at x ≥ 0,
					// otherwise to the left-edge crossing, and an ebl past the right edge is
					// pulled onto it.
					float x_pos_t = height / tan;
					x_pos_t = new_ebl_position.x - x_pos_t;

					if (0 <= x_pos_t)
					{
						new_ebr_position = new Vector3(x_pos_t, -half_h);
					}
					else
					{
						float y_pos = new_ebl_position.x * tan;
						y_pos = half_h - y_pos;
						new_ebr_position = new Vector3(0, y_pos);
					}
					if (half_w < new_ebl_position.x)
					{
						float y_pos_2 = (new_ebl_position.x - half_w) * tan;
						y_pos_2 = half_h - y_pos_2;
						new_ebl_position = new Vector3(half_w, y_pos_2);
					}
				}
			}

			return angle;
		}

		/// <summary>
		/// Restarts the forward tween from f at speed 0.3, without autoOpen and without taking the
		/// tween lock.
		/// </summary>
		public void OpenCardSpeedUp()
		{
			TweenForward(false, 0.3f);
		}
		public void TweenForwardDefault()
		{
			TweenForward(false, _speed_forward);
		}
		/// <summary>
		/// Hides the open button, marks a tween as running, and hands Tween.ValueTo the current
		/// point f, a corner target and a second from/to pair for ClippingPlane; updates arrive in
		/// OnTweenUpdate and completion in OnTweenForwardComplete. It takes no lock itself:
		/// ReleasePage and OpenCardStart call SetTweenLock(true) first.
		/// </summary>
		public void TweenForward(bool autoOpen, float speed)
		{
			if (null != _open_btn)
			{
				_open_btn.gameObject.SetActive(false);
			}

			_yn_tweening = true;
			Vector3 target = Vector3.zero;
			Vector3 from2 = Vector3.zero;
			Vector3 to2 = Vector3.zero;
			Vector3 clip = ClippingPlane.transform.localPosition;
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;

			// Normal corners head for the other corner on the same horizontal edge, so left-top
			// goes to (w/2, h/2); the second pair ends at x = 0 for left corners and at x = w/2
			// for right ones, keeping ClippingPlane's current y and z.
			if (_mode == DockSide.Normal)
			{
				if (ScreenCorner.LeftTop == _mode_sub)
				{
					target = new Vector3(half_w, half_h);
					from2 = RightPageTransform.transform.localPosition;
					to2 = new Vector3(0, clip.y, clip.z);
				}
				else if (ScreenCorner.LeftBottom == _mode_sub)
				{
					target = new Vector3(half_w, -half_h);
					from2 = RightPageTransform.transform.localPosition;
					to2 = new Vector3(0, clip.y, clip.z);
				}
				else if (ScreenCorner.RightTop == _mode_sub)
				{
					target = new Vector3(0, half_h);
					from2 = RightPageTransform.transform.localPosition;
					to2 = new Vector3(half_w, clip.y, clip.z);
				}
				else if (ScreenCorner.RightBottom == _mode_sub)
				{
					target = new Vector3(0, -half_h);
					from2 = RightPageTransform.transform.localPosition;
					to2 = new Vector3(half_w, clip.y, clip.z);
				}
			}
			else if (_mode == DockSide.Left)
			{
				// Edge modes: Left and Bottom end at (w/2, h/2) and Top and Right at (0, -h/2);
				// Top and Bottom move the second pair along y, to h/2 and -h/2, instead of along
				// x.
				target = new Vector3(half_w, half_h);
				from2 = RightPageTransform.transform.localPosition;
				to2 = new Vector3(0, clip.y, clip.z);
			}
			else if (_mode == DockSide.Top)
			{
				target = new Vector3(0, -half_h);
				from2 = RightPageTransform.transform.localPosition;
				to2 = new Vector3(clip.x, half_h, clip.z);
			}
			else if (_mode == DockSide.Right)
			{
				target = new Vector3(0, -half_h);
				from2 = RightPageTransform.transform.localPosition;
				to2 = new Vector3(half_w, clip.y, clip.z);
			}
			else if (_mode == DockSide.Bottom)
			{
				target = new Vector3(half_w, half_h);
				from2 = RightPageTransform.transform.localPosition;
				to2 = new Vector3(clip.x, -half_h, clip.z);
			}

			// The first argument tells the tween whether this is a free-corner (Normal) fold.
			Tween.ValueTo(_mode == DockSide.Normal, autoOpen, gameObject, f, target, from2, to2, speed, new Action<Vector3, Tween, bool>(OnTweenUpdate), new Action(OnTweenForwardComplete));
		}
		/// <summary>
		/// Returns f to the rest position of the dragged corner, the same point SetupCorner stored
		/// as _pos_ebr, at _speed_back, with no second pair and no lock.
		/// </summary>
		public void TweenBack()
		{
			_yn_tweening = true;
			Vector3 target = Vector3.zero;
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;

			if (_mode == DockSide.Normal)
			{
				if (ScreenCorner.LeftTop == _mode_sub)
				{
					target = new Vector3(0, half_h);
				}
				else if (ScreenCorner.LeftBottom == _mode_sub)
				{
					target = new Vector3(0, -half_h);
				}
				else if (ScreenCorner.RightTop == _mode_sub)
				{
					target = new Vector3(half_w, half_h);
				}
				else if (ScreenCorner.RightBottom == _mode_sub)
				{
					target = new Vector3(half_w, -half_h);
				}
			}
			else if (_mode == DockSide.Left)
			{
				target = new Vector3(0, half_h);
			}
			else if (_mode == DockSide.Top)
			{
				target = new Vector3(0, half_h);
			}
			else if (_mode == DockSide.Right)
			{
				target = new Vector3(half_w, -half_h);
			}
			else if (_mode == DockSide.Bottom)
			{
				target = new Vector3(half_w, -half_h);
			}

			Tween.ValueTo(false, false, gameObject, f, target, _speed_back, new Action<Vector3, Tween, bool>(OnTweenUpdate), new Action(OnTweenBackComplete));
		}
		private void OnTweenUpdate(Vector3 point, Tween tween, bool tweening)
		{
			// f follows the tween only while _yn_tweening is set, so a later TweenForward such as
			// OpenCardSpeedUp starts from the last drawn point.
			if (_yn_tweening)
			{
				f = point;
			}

			// The pose method receives the tween so that _tweening_pos_clipping can read its
			// timing.
			if (_mode_sub == ScreenCorner.RightBottom)
			{
				UpdateBookRBTLToPoint(false, point, tween, tweening);
			}
			else if (_mode_sub == ScreenCorner.LeftBottom)
			{
				UpdateBookLBTRToPoint(false, point, tween, tweening);
			}
			else if (_mode_sub == ScreenCorner.RightTop)
			{
				UpdateBookRTTLToPoint(false, point, tween, tweening);
			}
			else if (_mode_sub == ScreenCorner.LeftTop)
			{
				UpdateBookLTTRToPoint(false, point, tween, tweening);
			}
		}
		/// <summary>
		/// Flip runs before _yn_tweening is cleared, so new drags stay blocked until the flipped
		/// layout is in place.
		/// </summary>
		private void OnTweenForwardComplete()
		{
			Flip();
			_yn_tweening = false;
		}
		/// <summary>
		/// Moves both page images back under BookPanel and hides the shadow before UpdatePages
		/// resets the layout; no flip happens, so the page ends covered again.
		/// </summary>
		private void OnTweenBackComplete()
		{
			_img_right.transform.SetParent(BookPanel.transform);
			_img_left.transform.SetParent(BookPanel.transform);
			_yn_tweening = false;
			_img_shadow.gameObject.SetActive(false);
			UpdatePages();
		}
		/// <summary>
		/// Runs inside each tweened pose after ClippingPlane has been placed on the fold: it fades
		/// _img_hide_card_value, and once the fold passes a per-mode threshold it takes over
		/// ClippingPlane's position and slides the front image along with it for the rest of the
		/// tween.
		/// </summary>
		private void _tweening_pos_clipping(Tween tween)
		{
			// The alpha comes from Tween.GetNextPosF going from 1f to 0f over the tween's duration
			// and elapsed time.
			float alpha = Tween.GetNextPosF(true, 1f, 0f, tween.duration, tween.elapsedtime);
			for (int i = 0; i < _img_hide_card_value.Length; i++)
			{
				_img_hide_card_value[i].color = new Color(1f, 1f, 1f, alpha);
			}

			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;

			// First phase, detecting the threshold: Normal mode waits for a rotation of exactly 0,
			// 180 or 360, and the edge modes compare ClippingPlane's local position with a third
			// of the page span. For Left with w/2 = 200 the plane must reach x ≥ 66.7; for Top
			// with h/2 = 300 it must drop below y = 200.
			if (0 == _duration)
			{
				Vector3 clip = ClippingPlane.transform.localPosition;
				bool reached = false;
				if (_mode == DockSide.Normal)
				{
					float angle_z = ClippingPlane.transform.localEulerAngles.z;
					reached = 180 == angle_z || 0 == angle_z || 360 == angle_z;
				}
				else if (_mode == DockSide.Left)
				{
					reached = half_w / 2 * 2 / 3 <= clip.x;
				}
				else if (_mode == DockSide.Top)
				{
					reached = half_h - half_h / 2 * 2 / 3 > clip.y;
				}
				else if (_mode == DockSide.Right)
				{
					reached = half_w - half_w / 2 * 2 / 3 > clip.x;
				}
				else if (_mode == DockSide.Bottom)
				{
					reached = -half_h + half_h / 2 * 2 / 3 < clip.y;
				}

				if (reached)
				{
					// The tween's remaining time becomes the second phase's duration; if the tween
					// has already run out, it stays 0 and the check repeats next frame.
					_duration = tween.elapsedtime >= tween.duration ? 0 : tween.duration - tween.elapsedtime;
					clipping_pos = ClippingPlane.transform.localPosition;
				}
			}

			// Second phase: it moves ClippingPlane from clipping_pos toward the tween's SecondEnd
			// over _duration, measured with its own elapsed clock.
			if (0 != _duration)
			{
				_elapsedtime += Time.deltaTime;
				Vector3 clip = ClippingPlane.transform.localPosition;
				float pos_x = clip.x;
				float move_x = 0;
				float pos_y = clip.y;
				float move_y = 0;

				// x is interpolated toward SecondEnd.x; a single-frame step larger than a third of
				// the page width (w/2 / 3) hides the front image.
				if (clip.x != tween.SecondEnd.x)
				{
					float limit_x = half_w / 2 * 2 / 3;
					pos_x = Tween.GetNextPosF(tween._linear_move_yn, clipping_pos.x, tween.SecondEnd.x, _duration, _elapsedtime);
					move_x = pos_x - clip.x;
					if (limit_x < Math.Abs(move_x))
					{
						_img_left.gameObject.SetActive(false);
					}
				}
				// y moves only in the edge modes, with the same hide rule against a third of h/2.
				if (_mode != DockSide.Normal && clip.y != tween.SecondEnd.y)
				{
					float limit_y = half_h / 2 * 2 / 3;
					pos_y = Tween.GetNextPosF(tween._linear_move_yn, clipping_pos.y, tween.SecondEnd.y, _duration, _elapsedtime);
					move_y = pos_y - clip.y;
					if (limit_y < Math.Abs(move_y))
					{
						_img_left.gameObject.SetActive(false);
					}
				}

				// z is set to 0, and the front image sits at the tween's _from2 shifted by this
				// frame's step.
				ClippingPlane.transform.localPosition = new Vector3(pos_x, pos_y);
				_img_left.transform.localPosition = new Vector3(tween._from2.x + move_x, tween._from2.y + move_y);
			}
		}
		/// <summary>
		/// Replays the close animation from its start.
		/// </summary>
		public void AniStartClose()
		{
			_ani_close_obj.DORestart();
		}
		public void OnOpenAniEnd()
		{
			BookPanel.gameObject.SetActive(true);
			if (null != _ani_open_obj)
			{
				_ani_open_obj.SetActive(false);
			}
		}
		/// <summary>
		/// Restores the close image's alpha to 1 while keeping its colour, deactivates this object
		/// and then raises OnClose.
		/// </summary>
		public void OnCloseEnd()
		{
			_ani_close_obj.GetComponent<Image>().color = new Color(_ani_close_obj.GetComponent<Image>().color.r, _ani_close_obj.GetComponent<Image>().color.g, _ani_close_obj.GetComponent<Image>().color.b, 1);
			gameObject.SetActive(false);
			if (null != OnClose)
			{
				OnClose.Invoke();
			}
		}

		/// <summary>
		/// Only a live, interactable drag advances the fold here; tweened poses arrive through
		/// OnTweenUpdate instead.
		/// </summary>
		void Update()
		{
			if (nomore_update)
			{
				return;
			}
			if (pageDragging)
			{
				if (interactable)
				{
					UpdateBook();
				}
			}
		}
		/// <summary>
		/// Current fold point in BookPanel space: set at drag start, eased toward the pointer by
		/// UpdateBook, overwritten by tween updates, and used as the start point of every tween.
		/// </summary>
		private Vector3 f;

		/// <summary>
		/// Eases f toward the pointer within the mode's constraint, and lets CheckRelease end the
		/// drag before the frame's pose is applied.
		/// </summary>
		public void UpdateBook()
		{
			if (_mode == DockSide.None)
			{
				return;
			}
			Vector3 t = f;
			if (_mode == DockSide.Normal)
			{
				// A lerp factor of deltaTime·10 closes about a sixth of the gap per frame at 60
				// fps; Normal mode follows the pointer on both axes.
				t = Vector3.Lerp(t, transformPointMousePosition(Input.mousePosition), Time.deltaTime * 10);
			}
			else if (_mode == DockSide.Left)
			{
				// Edge modes replace one pointer coordinate with the pinned edge value before
				// easing.
				Vector3 mo = transformPointMousePosition(Input.mousePosition);
				mo = new Vector3(mo.x, BookPanel.rect.height / 2, mo.z);
				t = Vector3.Lerp(t, mo, Time.deltaTime * 10);
			}
			else if (_mode == DockSide.Top)
			{
				Vector3 mo = transformPointMousePosition(Input.mousePosition);
				mo = new Vector3(0, mo.y, mo.z);
				t = Vector3.Lerp(t, mo, Time.deltaTime * 10);
			}
			else if (_mode == DockSide.Right)
			{
				Vector3 mo = transformPointMousePosition(Input.mousePosition);
				mo = new Vector3(mo.x, -BookPanel.rect.height / 2, mo.z);
				t = Vector3.Lerp(t, mo, Time.deltaTime * 10);
			}
			else if (_mode == DockSide.Bottom)
			{
				Vector3 mo = transformPointMousePosition(Input.mousePosition);
				mo = new Vector3(BookPanel.rect.width / 2, mo.y, mo.z);
				t = Vector3.Lerp(t, mo, Time.deltaTime * 10);
			}

			// CheckRelease returns true whenever it has released the page; f then keeps its last
			// value, so the tween starts where the page was last drawn.
			if (CheckRelease(_mode, t))
			{
				return;
			}

			f = t;
			if (_mode_sub == ScreenCorner.RightBottom)
			{
				UpdateBookRBTLToPoint(false, f, null);
			}
			else if (_mode_sub == ScreenCorner.LeftBottom)
			{
				UpdateBookLBTRToPoint(false, f, null);
			}
			else if (_mode_sub == ScreenCorner.RightTop)
			{
				UpdateBookRTTLToPoint(false, f, null);
			}
			else if (_mode_sub == ScreenCorner.LeftTop)
			{
				UpdateBookLTTRToPoint(false, f, null);
			}
		}
		/// <summary>
		/// Formats both fold points for the error logs in CheckRelease and AddFoldEdge.
		/// </summary>
		private static string FormatFoldPoints(Vector3 t0_, Vector3 t1_)
		{
			return " t0_.x:" + t0_.x.ToString() + " t0_.y:" + t0_.y.ToString() + " t1_.x:" + t1_.x.ToString() + " t1_.y:" + t1_.y.ToString();
		}
		/// <summary>
		/// Builds the flap polygon while the caller walks the page corners in order: a corner is
		/// added only before the first fold crossing or after the second (find_count 0 or 2),
		/// followed by any crossing points on the edge after that corner. Two crossings on one edge
		/// are logged as an error.
		/// </summary>
		private void AddFoldEdge(List<Point2D> polygon, ref int find_count, Vector2 corner, bool t0_on_edge, bool t1_on_edge, Vector3 t0_, Vector3 t1_)
		{
			if (0 == find_count || 2 == find_count)
			{
				polygon.Add(new Point2D(corner.x, corner.y));
			}
			if (t0_on_edge)
			{
				polygon.Add(new Point2D(t0_));
				find_count++;
			}
			if (t1_on_edge)
			{
				polygon.Add(new Point2D(t1_));
				find_count++;
			}
			if (t0_on_edge && t1_on_edge)
			{
				Debug.LogError("CheckRelease" + FormatFoldPoints(t0_, t1_));
			}
		}
		/// <summary>
		/// Returns true once it has released the page, backward when the point leaves the page and
		/// forward when the flap covers more than a third of the page area; otherwise it returns
		/// false and the drag goes on.
		/// </summary>
		private bool CheckRelease(DockSide mode, Vector3 point)
		{
			float half_w = BookPanel.rect.width / 2;
			float half_h = BookPanel.rect.height / 2;

			// Left: the flap is the strip from x = 0 to the fold at x/2, so it releases forward
			// once (x/2)·h exceeds (w/2·h)/3, meaning x > w/3 of the panel; with w/2 = 200 that is
			// x > 133.3.
			if (DockSide.Left == mode)
			{
				if (point.y > half_h || point.y < -half_h)
					return ReleasePage(NavigationDirection.Back);
				if (point.x < 0)
					return ReleasePage(NavigationDirection.Back);
				if (point.x > 0)
				{
					List<Point2D> polygon = new List<Point2D>();
					polygon.Add(new Point2D(0, half_h));
					polygon.Add(new Point2D(point.x / 2, half_h));
					polygon.Add(new Point2D(point.x / 2, -half_h));
					polygon.Add(new Point2D(0, -half_h));
					double area = GetPolygonArea(polygon);
					if (Math.Abs(_polygonArea) / 3 < Math.Abs(area))
						return ReleasePage(NavigationDirection.Forword);
				}
			}
			else if (DockSide.Right == mode)
			{
				// Right: the flap runs from the fold at w/2 − (w/2 − x)/2 to the right edge, so it
				// releases once x < (w/2)/3; with w/2 = 200, x < 66.7.
				if (point.y > half_h || point.y < -half_h)
					return ReleasePage(NavigationDirection.Back);
				if (point.x > half_w)
					return ReleasePage(NavigationDirection.Back);
				if (point.x < half_w)
				{
					float x_pos = half_w - (half_w - point.x) / 2;
					List<Point2D> polygon = new List<Point2D>();
					polygon.Add(new Point2D(x_pos, half_h));
					polygon.Add(new Point2D(half_w, half_h));
					polygon.Add(new Point2D(half_w, -half_h));
					polygon.Add(new Point2D(x_pos, -half_h));
					double area = GetPolygonArea(polygon);
					if (Math.Abs(_polygonArea) / 3 < Math.Abs(area))
						return ReleasePage(NavigationDirection.Forword);
				}
			}
			else if (DockSide.Top == mode)
			{
				// Top: the flap runs from the top edge down to the halfway fold, so it releases
				// once y < -(h/2)/3; with h/2 = 300, y < -100.
				if (point.y > half_h)
					return ReleasePage(NavigationDirection.Back);
				if (point.x < 0 || point.x > half_w)
					return ReleasePage(NavigationDirection.Back);
				if (point.y < half_h)
				{
					float y_pos = half_h - (half_h - point.y) / 2;
					List<Point2D> polygon = new List<Point2D>();
					polygon.Add(new Point2D(0, half_h));
					polygon.Add(new Point2D(half_w, half_h));
					polygon.Add(new Point2D(half_w, y_pos));
					polygon.Add(new Point2D(0, y_pos));
					double area = GetPolygonArea(polygon);
					if (Math.Abs(_polygonArea) / 3 < Math.Abs(area))
						return ReleasePage(NavigationDirection.Forword);
				}
			}
			else if (DockSide.Bottom == mode)
			{
				// Bottom: the mirror of Top, releasing once y > (h/2)/3; with h/2 = 300, y > 100.
				if (point.y < -half_h)
					return ReleasePage(NavigationDirection.Back);
				if (point.x < 0 || point.x > half_w)
					return ReleasePage(NavigationDirection.Back);
				if (point.y > -half_h)
				{
					float y_pos = -half_h - (-half_h - point.y) / 2;
					List<Point2D> polygon = new List<Point2D>();
					polygon.Add(new Point2D(0, -half_h));
					polygon.Add(new Point2D(half_w, -half_h));
					polygon.Add(new Point2D(half_w, y_pos));
					polygon.Add(new Point2D(0, y_pos));
					double area = GetPolygonArea(polygon);
					if (Math.Abs(_polygonArea) / 3 < Math.Abs(area))
						return ReleasePage(NavigationDirection.Forword);
				}
			}
			else if (DockSide.Normal == mode)
			{
				// Normal: the fold is rebuilt with the corner's CalcFold method, whose endpoints
				// come back here as t1_ then t0_, and the polygon on the dragged corner's side of
				// the fold is measured; the point may pass the page edge by 10 units before a
				// backward release.
				Vector3 t0_ = Vector3.zero;
				Vector3 t1_ = Vector3.zero;
				LayoutDirection calc_mode = LayoutDirection.None;
				List<Point2D> polygon = new List<Point2D>();
				int find_count = 0;

				if (ScreenCorner.LeftTop == _mode_sub)
				{
					CalcFoldLeftTop(point, new Vector3(0, half_h), out t1_, out t0_, out calc_mode);
					// Only the left-top corner logs an error when a fold point lies on none of the
					// four edge lines.
					if (t0_.x != half_w && t0_.x != 0 && t0_.y != half_h && t0_.y != -half_h)
					{
						Debug.LogError("CheckRelease" + FormatFoldPoints(t0_, t1_));
					}
					if (t1_.x != half_w && t1_.x != 0 && t1_.y != half_h && t1_.y != -half_h)
					{
						Debug.LogError("CheckRelease" + FormatFoldPoints(t0_, t1_));
					}
					if (point.y > half_h + 10)
						return ReleasePage(NavigationDirection.Back);
					if (point.x < -10)
						return ReleasePage(NavigationDirection.Back);

					// The walk starts at the dragged corner, so the polygon is the flap. Example
					// with w/2 = 200 and h/2 = 300, point (100,200): the fold points are (0,200)
					// and (100,300), the polygon is (0,300),(100,300),(0,200), and its area of
					// 5000 is well below the 40000 threshold.
					AddFoldEdge(polygon, ref find_count, new Vector2(0, half_h), t0_.y == half_h, t1_.y == half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, half_h), t0_.x == half_w, t1_.x == half_w, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, -half_h), t0_.y == -half_h, t1_.y == -half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, -half_h), t0_.x == 0, t1_.x == 0, t0_, t1_);
				}
				else if (ScreenCorner.LeftBottom == _mode_sub)
				{
					CalcFoldLeftBottom(point, new Vector3(0, -half_h), out t1_, out t0_, out calc_mode);
					if (point.y < -half_h - 10)
						return ReleasePage(NavigationDirection.Back);
					if (point.x < -10)
						return ReleasePage(NavigationDirection.Back);

					// The left-bottom walk starts at (0, -h/2) and goes up the left edge first.
					AddFoldEdge(polygon, ref find_count, new Vector2(0, -half_h), t0_.x == 0, t1_.x == 0, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, half_h), t0_.y == half_h, t1_.y == half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, half_h), t0_.x == half_w, t1_.x == half_w, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, -half_h), t0_.y == -half_h, t1_.y == -half_h, t0_, t1_);
				}
				else if (ScreenCorner.RightBottom == _mode_sub)
				{
					CalcFoldRightBottom(point, new Vector3(half_w, -half_h), out t1_, out t0_, out calc_mode);
					if (point.y < -half_h - 10)
						return ReleasePage(NavigationDirection.Back);
					if (point.x > half_w + 10)
						return ReleasePage(NavigationDirection.Back);

					// The right-bottom walk starts at (w/2, -h/2) and goes along the bottom edge
					// first.
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, -half_h), t0_.y == -half_h, t1_.y == -half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, -half_h), t0_.x == 0, t1_.x == 0, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, half_h), t0_.y == half_h, t1_.y == half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, half_h), t0_.x == half_w, t1_.x == half_w, t0_, t1_);
				}
				else if (ScreenCorner.RightTop == _mode_sub)
				{
					CalcFoldRightTop(point, new Vector3(half_w, half_h), out t1_, out t0_, out calc_mode);
					if (point.y > half_h + 10)
						return ReleasePage(NavigationDirection.Back);
					if (point.x > half_w + 10)
						return ReleasePage(NavigationDirection.Back);

					// The right-top walk starts at (w/2, h/2) and goes down the right edge first.
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, half_h), t0_.x == half_w, t1_.x == half_w, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(half_w, -half_h), t0_.y == -half_h, t1_.y == -half_h, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, -half_h), t0_.x == 0, t1_.x == 0, t0_, t1_);
					AddFoldEdge(polygon, ref find_count, new Vector2(0, half_h), t0_.y == half_h, t1_.y == half_h, t0_, t1_);
				}
				else
				{
					return false;
				}

				// Fewer than two crossings means the fold never cut the page outline; this is
				// logged, and the area test still runs.
				if (2 > find_count)
				{
					Debug.LogError("CheckRelease find_count" + FormatFoldPoints(t0_, t1_));
				}
				double area = GetPolygonArea(polygon);
				if (Math.Abs(_polygonArea) / 3 < Math.Abs(area))
					return ReleasePage(NavigationDirection.Forword);
			}
			return false;
		}
		/// <summary>
		/// Poses a left-bottom fold. With bUpdatingTweenForwardOnly false it first resets the
		/// layout through DragLeftBottomToPoint(…, true). It then computes the fold, picks the
		/// pivots, turns ClippingPlane to angle − 90 on the first fold endpoint, applies the
		/// tween's clipping motion when tweening, and places the back image on the dragged point.
		/// </summary>
		public void UpdateBookLBTRToPoint(bool bUpdatingTweenForwardOnly, Vector3 mousePos, Tween _tween = null, bool tweening = false)
		{
			if (!bUpdatingTweenForwardOnly)
			{
				DragLeftBottomToPoint(mousePos, true);
			}

			_pos_corner = calcPosCorner(mousePos);

			Vector3 t0_, t1_;
			LayoutDirection calc_mode = LayoutDirection.None;
			float angle = CalcFoldLeftBottom(_pos_corner, _pos_ebr, out t0_, out t1_, out calc_mode);
			// No movement: the reset layout is left as it is.
			if (LayoutDirection.None == calc_mode)
			{
				return;
			}

			// In TopDown and LeftRight the back image stays under BookPanel until it is placed
			// below; Normal folds first parent it to ClippingPlane so that its rotation is set
			// relative to the plane.
			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else
			{
				_img_right.transform.SetParent(ClippingPlane.transform, true);
				if (0 < angle)
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.25f);
				}
				else
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.75f);
				}
			}

			// The shadow is parked at ClippingPlane's origin (the fold point) with a pivot chosen
			// per case, and at the end it is reparented to ShadowParent, keeping its world pose.
			if (enableShadowEffect)
			{ 
				_img_shadow.transform.SetParent(ClippingPlane.transform, true);
				if (LayoutDirection.TopDown == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}
				else if (LayoutDirection.LeftRight == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else if (0 < angle)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}

				_img_shadow.transform.localPosition = new Vector3(0, 0, 0);
				_img_shadow.transform.localEulerAngles = new Vector3(0, 0, 0);
				_img_shadow.transform.localScale = new Vector2(1.0f, 1.0f);
				if (!_img_shadow.gameObject.activeSelf)
				{
					_img_shadow.gameObject.SetActive(true);
				}
			}

			// Normal angles in (0, 90) or below -90 are shifted by -180°, so 45° becomes -135° and
			// the plane turns to -225°.
			if (LayoutDirection.TopDown != calc_mode && LayoutDirection.LeftRight != calc_mode)
			{
				if ((0 < angle && angle < 90) || -90 > angle)
				{
					angle -= 180;
				}
			}

			// ClippingPlane is rotated first and then moved so its pivot sits on t0_;
			// _tweening_pos_clipping may override that position.
			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, angle - 90);
			ClippingPlane.transform.position = BookPanel.TransformPoint(t0_);
			if (tweening)
			{
				_tweening_pos_clipping(_tween);
			}

			// TopDown and LeftRight place the back image in BookPanel space and only then move it
			// under ClippingPlane; Normal sets its world position to the corner and its rotation
			// relative to the plane.
			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(0, _pos_corner.y);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(_pos_corner.x, -BookPanel.rect.height / 2);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else
			{
				_img_right.transform.position = BookPanel.TransformPoint(_pos_corner);
				_img_right.transform.localEulerAngles = new Vector3(0, 0, angle - 90);
			}

			if (!_img_right.gameObject.activeSelf)
			{
				_img_right.gameObject.SetActive(true);
			}
			// The front image joins ClippingPlane as its first child, so it is drawn beneath the
			// back image.
			_img_left.transform.SetParent(ClippingPlane.transform, true);
			_img_left.transform.SetAsFirstSibling();
			_img_shadow.rectTransform.SetParent(ShadowParent, true);
		}
		/// <summary>
		/// Same sequence for a left-top fold; the differences are the pivot choice by 0 &lt; angle
		/// &lt; 180 and the angle shift: TopDown always subtracts 180°, and Normal does so only for
		/// angles in (0, 90).
		/// </summary>
		public void UpdateBookLTTRToPoint(bool bUpdatingTweenForwardOnly, Vector3 mousePos, Tween _tween = null, bool tweening = false)
		{
			if (!bUpdatingTweenForwardOnly)
			{
				DragLeftTopToPoint(mousePos, true);
			}

			_pos_corner = calcPosCorner(mousePos);

			Vector3 t0_, t1_;
			LayoutDirection calc_mode = LayoutDirection.None;
			float angle = CalcFoldLeftTop(_pos_corner, _pos_ebr, out t0_, out t1_, out calc_mode);

			if (LayoutDirection.None == calc_mode)
			{
				return;
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else
			{
				_img_right.transform.SetParent(ClippingPlane.transform, true);
				if (0 < angle && angle < 180)
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.25f);
				}
				else
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.75f);
				}
			}

			if (enableShadowEffect)
			{ 
				_img_shadow.transform.SetParent(ClippingPlane.transform, true);
				if (LayoutDirection.TopDown == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else if (LayoutDirection.LeftRight == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else if (0 < angle && angle < 180)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}

				_img_shadow.transform.localPosition = new Vector3(0, 0, 0);
				_img_shadow.transform.localEulerAngles = new Vector3(0, 0, 0);
				_img_shadow.transform.localScale = new Vector2(1.0f, 1.0f);
				if (!_img_shadow.gameObject.activeSelf)
				{
					_img_shadow.gameObject.SetActive(true);
				}
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				angle -= 180;
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
			}
			else if (0 < angle && angle < 90)
			{
				angle -= 180;
			}

			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, angle - 90);
			ClippingPlane.transform.position = BookPanel.TransformPoint(t0_);
			if (tweening)
			{
				_tweening_pos_clipping(_tween);
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(0, _pos_corner.y);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(_pos_corner.x, BookPanel.rect.height / 2);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else
			{
				_img_right.transform.position = BookPanel.TransformPoint(_pos_corner);
				_img_right.transform.localEulerAngles = new Vector3(0, 0, angle - 90);
			}

			if (!_img_right.gameObject.activeSelf)
			{
				_img_right.gameObject.SetActive(true);
			}
			_img_left.transform.SetParent(ClippingPlane.transform, true);
			_img_left.transform.SetAsFirstSibling();
			_img_shadow.rectTransform.SetParent(ShadowParent, true);
		}
		/// <summary>
		/// Right-bottom variant: ClippingPlane turns to angle + 90 instead of angle − 90.
		/// </summary>
		public void UpdateBookRBTLToPoint(bool bUpdatingTweenForwardOnly, Vector3 mousePos, Tween _tween = null, bool tweening = false)
		{
			if (!bUpdatingTweenForwardOnly)
			{
				DragRightBottomToPoint(mousePos, true);
			}

			_pos_corner = calcPosCorner(mousePos);

			Vector3 t0_, t1_;
			LayoutDirection calc_mode = LayoutDirection.None;
			float angle = CalcFoldRightBottom(_pos_corner, _pos_ebr, out t0_, out t1_, out calc_mode);

			if (LayoutDirection.None == calc_mode)
			{
				return;
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else
			{
				_img_right.transform.SetParent(ClippingPlane.transform, true);
				// Normal folds use pivot (1, 0.75) for angles of 90° and up and (1, 0.25)
				// otherwise.
				if (90 <= angle)
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
				}
				else
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1, 0.25f);
				}
			}

			if (enableShadowEffect)
			{
				_img_shadow.transform.SetParent(ClippingPlane.transform, true);
				if (LayoutDirection.TopDown == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else if (LayoutDirection.LeftRight == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}
				else if (90 <= angle)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}
				else
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}

				_img_shadow.transform.localPosition = new Vector3(0, 0, 0);
				_img_shadow.transform.localEulerAngles = new Vector3(0, 0, 0);
				_img_shadow.transform.localScale = new Vector2(1.0f, 1.0f);
				if (!_img_shadow.gameObject.activeSelf)
				{
					_img_shadow.gameObject.SetActive(true);
				}
			}

			// TopDown and every Normal angle above -90° are shifted by -180°; LeftRight keeps -90,
			// so the plane turns to 0.
			if (LayoutDirection.TopDown == calc_mode)
			{
				angle -= 180;
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
			}
			else if (-90 < angle)
			{
				angle -= 180;
			}

			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, angle + 90);
			ClippingPlane.transform.position = BookPanel.TransformPoint(t0_);
			if (tweening)
			{
				_tweening_pos_clipping(_tween);
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(BookPanel.rect.width / 2, _pos_corner.y);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(_pos_corner.x, -BookPanel.rect.height / 2);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else
			{
				_img_right.transform.position = BookPanel.TransformPoint(_pos_corner);
				_img_right.transform.localEulerAngles = new Vector3(0, 0, angle + 90);
			}
			if (!_img_right.gameObject.activeSelf)
			{
				_img_right.gameObject.SetActive(true);
			}

			_img_left.transform.SetParent(ClippingPlane.transform, true);
			_img_left.transform.SetAsFirstSibling();
			_img_shadow.rectTransform.SetParent(ShadowParent, true);
		}
		/// <summary>
		/// Right-top variant: in Normal mode the pivot changes only for angles in (0, 180),
		/// otherwise keeping the value set by DragRightTopToPoint, and only angles in (90, 180) are
		/// shifted by -180°.
		/// </summary>
		public void UpdateBookRTTLToPoint(bool bUpdatingTweenForwardOnly, Vector3 mousePos, Tween _tween = null, bool tweening = false)
		{
			if (!bUpdatingTweenForwardOnly)
			{
				DragRightTopToPoint(mousePos, true);
			}

			_pos_corner = calcPosCorner(mousePos);

			Vector3 t0_, t1_;
			LayoutDirection calc_mode = LayoutDirection.None;
			float angle = CalcFoldRightTop(_pos_corner, _pos_ebr, out t0_, out t1_, out calc_mode);

			if (LayoutDirection.None == calc_mode)
			{
				return;
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localEulerAngles = new Vector3(0, 0, 180);
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				ClippingPlane.rectTransform.pivot = new Vector2(1, 0.75f);
			}
			else
			{
				_img_right.transform.SetParent(ClippingPlane.transform, true);
				if (0 < angle && angle < 180)
				{
					ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.25f);
				}
			}

			if (enableShadowEffect)
			{
				_img_shadow.transform.SetParent(ClippingPlane.transform, true);
				if(LayoutDirection.TopDown == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}	
				else if(LayoutDirection.LeftRight == calc_mode)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}	
				else if (0 < angle && angle < 180)
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.15f);
				}
				else
				{
					_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.85f);
				}

				_img_shadow.transform.localPosition = new Vector3(0, 0, 0);
				_img_shadow.transform.localEulerAngles = new Vector3(0, 0, 0);
				_img_shadow.transform.localScale = new Vector2(1.0f, 1.0f);
				if (!_img_shadow.gameObject.activeSelf)
				{
					_img_shadow.gameObject.SetActive(true);
				}
			}

			if (LayoutDirection.TopDown != calc_mode && LayoutDirection.LeftRight != calc_mode && 90 < angle && angle < 180)
			{
				angle -= 180;
			}

			ClippingPlane.transform.localEulerAngles = new Vector3(0, 0, angle + 90);
			ClippingPlane.transform.position = BookPanel.TransformPoint(t0_);
			if (tweening)
			{
				_tweening_pos_clipping(_tween);
			}

			if (LayoutDirection.TopDown == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(BookPanel.rect.width / 2, _pos_corner.y);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else if (LayoutDirection.LeftRight == calc_mode)
			{
				_img_right.transform.localPosition = new Vector3(_pos_corner.x, BookPanel.rect.height / 2);
				_img_right.transform.SetParent(ClippingPlane.transform, true);
			}
			else
			{
				_img_right.transform.position = BookPanel.TransformPoint(_pos_corner);
				_img_right.transform.localEulerAngles = new Vector3(0, 0, angle + 90);
			}

			if (!_img_right.gameObject.activeSelf)
			{
				_img_right.gameObject.SetActive(true);
			}
			_img_left.transform.SetParent(ClippingPlane.transform, true);
			_img_left.transform.SetAsFirstSibling();
			_img_shadow.rectTransform.SetParent(ShadowParent, true);
		}
		/// <summary>
		/// Poses a vertical fold for a point along the top edge without the fold math, using a
		/// mirrored ClippingPlane (x scale -1): the plane sits halfway between the right edge and
		/// the point, and the mirrored back image on the point itself. Example with w/2 = 200 and
		/// the point at x 100: plane at x 150, back image at x 100, both at y = h/2.
		/// </summary>
		public void DragRightToPoint(Vector3 point)
		{
			ClippingPlane.rectTransform.pivot = new Vector2(1f, 0.65f);

			UpdatePages();

			_img_left = papers[0].Front.GetComponent<Image>();
			PageOrderHelper.ShowCanvas(_img_left.gameObject);
			_img_left.rectTransform.pivot = new Vector2(0, 0);
			_img_left.transform.position = RightPageTransform.transform.position;
			_img_left.transform.localEulerAngles = new Vector3(0, 0, 0);

			_img_right = papers[0].Back.GetComponent<Image>();
			PageOrderHelper.ShowCanvas(_img_right.gameObject);
			_img_right.transform.position = RightPageTransform.transform.position;
			_img_right.transform.localEulerAngles = new Vector3(0, 0, 0);
			_img_right.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(0, 1);
			_img_right.transform.localScale = new Vector2(1.0f, 1.0f);
			_img_right.gameObject.SetActive(false);

			_img_shadow.gameObject.SetActive(false);
			ClippingPlane.gameObject.SetActive(true);

			_img_left.transform.SetParent(BookPanel.transform, true);
			_img_right.transform.SetParent(ClippingPlane.transform, true);


			ClippingPlane.rectTransform.pivot = new Vector2(0, 0.5f);
			ClippingPlane.rectTransform.localScale = new Vector3(-1f, 1f, 1f);
			ClippingPlane.transform.localEulerAngles = Vector3.zero;
			// w/2 − (w/2 − x)/2 is the midpoint between the right edge and the point.
			ClippingPlane.transform.position = BookPanel.TransformPoint(new Vector3(BookPanel.rect.width / 2 - (BookPanel.rect.width / 2 - point.x) / 2, BookPanel.rect.height / 2));

			_img_right.transform.position = BookPanel.TransformPoint(new Vector3(BookPanel.rect.width / 2 - (BookPanel.rect.width / 2 - point.x), BookPanel.rect.height / 2));
			_img_right.transform.localEulerAngles = Vector3.zero;
			_img_right.transform.localScale = new Vector2(-1f, 1.0f);
			_img_right.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(0, 1);
			if (!_img_right.gameObject.activeSelf)
			{
				_img_right.gameObject.SetActive(true);
			}

			_img_left.transform.SetParent(ClippingPlane.transform, true);
			_img_left.transform.SetAsFirstSibling();

			// The shadow is mirrored like the plane and, as in the other poses, ends up under
			// ShadowParent.
			if (enableShadowEffect)
			{
				_img_shadow.rectTransform.SetParent(ClippingPlane.transform, true);
				_img_shadow.transform.localPosition = new Vector3(0, 0, 0);
				_img_shadow.transform.localEulerAngles = new Vector3(0, 0, 0);
				_img_shadow.transform.localScale = new Vector2(-1.0f, 1.0f);
				_img_shadow.GetComponent<UnityEngine.RectTransform>().pivot = new Vector2(1, 0.75f);
				_img_shadow.rectTransform.SetParent(ShadowParent, true);
				_img_shadow.gameObject.SetActive(true);
			}
		}
		/// <summary>
		/// Acts only while a drag is live: Back tweens the corner home, and any other direction
		/// takes the lock and tweens forward at _speed_forward. It returns true in every case, and
		/// CheckRelease passes that on so UpdateBook skips the frame's pose.
		/// </summary>
		public bool ReleasePage(NavigationDirection direction)
		{
			if (pageDragging)
			{
				if (nomore_update)
				{
					return true;
				}
				pageDragging = false;

				// Clearing pageDragging first stops Update from driving the fold while the tween
				// runs.
				if (NavigationDirection.Back == direction)
				{
					TweenBack();
				}
				else
				{
					SetTweenLock(true);
					TweenForward(false, _speed_forward);
				}
			}
			return true;
		}
		/// <summary>
		/// Returns the point unchanged; every pose method passes the drag point through here before
		/// the fold math.
		/// </summary>
		private Vector3 calcPosCorner(Vector3 point)
		{
			return point;
		}
	}
}
