using System.Collections.Generic;
using RALVEREL;
using Loxodon.Framework.Messaging;
using UnityEngine;

/// <summary>
/// Static holder for the per-platform layout styles and the safe-area canvases. The static
/// constructor fills Styles before any member can be read.
/// </summary>
public static class LayoutManager
{
	/// <summary>
	/// 멀티 탭바 높이
	/// </summary>
	public const int MultiTabHeight = 144;
	/// <summary>
	/// 레이아웃 스타일
	/// </summary>
	public static Dictionary<PlatformType, ScreenAdapter> Styles;
	/// <summary>
	/// 캔버스
	/// </summary>
	private static List<RectTransform> _canvases;
	/// <summary>
	/// 현재 레이아웃 스타일
	/// </summary>
	public static ScreenAdapter CurrentStyle => Styles[AppEnvironment.DetailedProcessType];
	/// <summary>
	/// 캔버스 영역 (UnityEngine.Screen.safeArea)
	/// </summary>
	public static Rect Area { get; set; } = UnityEngine.Screen.safeArea;
	/// <summary>
	/// 레이아웃 메신저
	/// </summary>
	public static readonly Messenger Messenger;

	/// <summary>
	/// 초기화
	/// </summary>
	static LayoutManager()
    {
		// 레이아웃 스타일
		Styles = new Dictionary<PlatformType, ScreenAdapter>
		{
			{ PlatformType.Mobile, new ScreenAdapter(PlatformType.Mobile, new Vector2(1080f, 1920f), new Margin(0f, 0f, 0f, 0f), new Vector2(9f,16f), new Vector2(1080f, 1920f), new Vector2(1080f, 1920f)) },
			{ PlatformType.WinMain, new ScreenAdapter(PlatformType.WinMain, new Vector2(540f, 960f), new Margin(0f, 31f, 0f, 0f), new Vector2(9f,16f), new Vector2(333f, 592f), new Vector2(1080f, 1920f)) },
			{ PlatformType.WinHoldem, new ScreenAdapter(PlatformType.WinHoldem, new Vector2(850f, 600f), new Margin(0f, 31f, 0f, 0f), new Vector2(17f,12f), new Vector2(560f, 395f), new Vector2(1700f, 1200f)) },
			{ PlatformType.WinSlot, new ScreenAdapter(PlatformType.WinSlot, new Vector2(850.7f, 478f), new Margin(0f, 31f, 0f, 0f), new Vector2(17f,9.56f), new Vector2(560f, 315f), new Vector2(1700f, 956f)) },
			{ PlatformType.WinCasino, new ScreenAdapter(PlatformType.WinCasino, new Vector2(850f, 600f), new Margin(0f, 31f, 0f, 0f), new Vector2(17f,12f), new Vector2(560f, 395f), new Vector2(1700f, 1200f)) },
		};

		// 레이아웃 캔버스
		_canvases = new List<RectTransform>();

		// 레이아웃 메신저
		Messenger = new Messenger();
	}

	/// <summary>
	/// 모든 캔버스에 SafeArea 적용
	/// </summary>
	public static void RefreshCanvases()
	{
		// Destroyed canvases are dropped first so ResetOffsets never runs on a destroyed
		// RectTransform.
		RemoveInvalidCanvases();
		foreach (var canvas in _canvases)
		{
			UiTextHelpers.ResetOffsets(canvas);
		}
	}

	/// <summary>
	/// 레이아웃 캔버스 등록
	/// </summary>
	/// <param name="canvas">Canvas RectTransform</param>
	/// <param name="forceRefresh">새로 고침 여부</param>
	public static void RegisterCanvas(RectTransform canvas, bool forceRefresh = false)
	{
		// Only mobile registers canvases. On other platforms the list stays empty, so
		// RefreshCanvases does nothing.
		if (AppEnvironment.IsMobile())
		{
			RemoveInvalidCanvases();
			if (!UnityExtensions.IsValid(canvas))
			{
				return;
			}
			// A duplicate registration is ignored, so each canvas is reset once per refresh.
			if (!_canvases.Contains(canvas))
			{
				_canvases.Add(canvas);
			}
			if (forceRefresh)
			{
				RefreshCanvases();
			}
		}
	}

	/// <summary>
	/// null 제거
	/// </summary>
	private static void RemoveInvalidCanvases()
	{
		// The loop walks backwards so RemoveAt does not shift indices that are still to be
		// visited.
		for (int i = _canvases.Count - 1; i >= 0; i--)
		{
			if (!UnityExtensions.IsValid(_canvases[i]))
			{
				_canvases.RemoveAt(i);
			}
		}
	}

	/// <summary>
	/// 캔버스 영역 갱신
	/// </summary>
	public static void SetArea(Rect area)
	{
		// Area is set before publishing so subscribers that read LayoutManager.Area get the new
		// value. Canvases are refreshed after the message.
		Area = area;
		Messenger.Publish(new ViewArgsHolder.AreaChangedArgs(area));
		RefreshCanvases();
	}

	/// <summary>
	/// 기본 보정
	/// </summary>
	public static void ApplyLayoutStyle(this RectTransform rectTransform, bool resetDepth = true)
	{
		// CurrentStyle throws KeyNotFoundException when AppEnvironment.DetailedProcessType has no
		// entry in Styles.
		CurrentStyle.ResetTransformDepth(rectTransform, resetDepth);
	}
}
