/*
 * Keeps the sibling CanvasScaler's reference resolution and match value in step with
 * LayoutManager's current style, and moves the top edge of each root panel down by a height that
 * the style computes from the screen area. Awake applies the style and subscribes to area-change
 * messages. Update polls the style type and re-applies both the style and the inset when it
 * changes. OnEnable and the area messages re-apply only the inset, and OnDestroy disposes the
 * subscription.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// 해상도 유지를 위한 CanvasScaler
	/// </summary>
	[RequireComponent(typeof(CanvasScaler))]
	public class PreserveResolutionCanvasScaler : MonoBehaviour
	{
		[SerializeField]
		private RectTransform[] _rootPanels;

		/// <summary>
		/// The style type last applied; Update compares against it to detect a style switch.
		/// </summary>
		private PlatformType _detailedProcessType;
		private CanvasScaler _cavnasScaler;
		private MessageSubscriber _screenSubscriber;

		private CanvasScaler cavnasScaler
		{
			get
			{
				if (!UnityExtensions.IsValid(_cavnasScaler))
				{
					_cavnasScaler = GetComponent<CanvasScaler>();
				}
				return _cavnasScaler;
			}
		}

		private void Awake()
		{
			ApplyStyle();
			_screenSubscriber = new MessageSubscriber(LayoutManager.Messenger);
			_screenSubscriber.Subscribe<ViewArgsHolder.AreaChangedArgs>(OnScreenAreaChanged);
		}

		private void ApplyTopInset(Rect area)
		{
			// In offline mode or in a non-standalone build, the panels keep whatever offsets they
			// already have.
			if (AppEnvironment.IsOfflineMode() || !AppEnvironment.IsStandaloneBuild())
			{
				return;
			}
			float num = LayoutManager.CurrentStyle.ComputeHeightForWidth(area.width, area.height);
			RectTransform[] rootPanels = _rootPanels;
			foreach (RectTransform rectTransform in rootPanels)
			{
				if (UnityExtensions.IsValid(rectTransform))
				{
					// A negative top offset lowers each panel's top edge by num. For example, num
					// 40 ends the panel 40 units below its parent's top. The zero offsetMin pins
					// the bottom and left edges.
					rectTransform.offsetMax = new Vector2(0f, 0f - num);
					rectTransform.offsetMin = new Vector2(0f, 0f);
				}
			}
		}

		private void OnEnable()
		{
			ApplyTopInset(LayoutManager.Area);
		}

		private void OnDestroy()
		{
			_screenSubscriber.Dispose();
		}

		private void ApplyStyle()
		{
			_detailedProcessType = LayoutManager.CurrentStyle.Type;
			if (UnityExtensions.IsValid(cavnasScaler))
			{
				cavnasScaler.referenceResolution = LayoutManager.CurrentStyle.AdjustSize;
				cavnasScaler.matchWidthOrHeight = LayoutManager.CurrentStyle.MatchWidthOrHeight;
			}
		}

		private void Update()
		{
			if (_detailedProcessType != LayoutManager.CurrentStyle.Type)
			{
				ApplyStyle();
				ApplyTopInset(LayoutManager.Area);
			}
		}

		private void OnScreenAreaChanged(ViewArgsHolder.AreaChangedArgs args)
		{
			ApplyTopInset(args.Rect);
		}
	}
}
