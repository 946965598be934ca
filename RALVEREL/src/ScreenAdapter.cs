/*
 * Sizes and scales a UI layout for one platform. The constructor stores fixed design values, adds
 * the margin to the working area, and calls ApplyScreenSizeDefault, which picks a reference size
 * and match mode from the safe area or the platform type. UpdateMaxArea fits whole steps of
 * ResolutionRatio inside a screen rect less its margin, then centres the result. GetScaleFactor,
 * ResetTransformDepth and ComputeHeightForWidth read the size fields set by
 * ApplyScreenSizeDefault.
 */
using UnityEngine;

public class ScreenAdapter
{
    public readonly PlatformType Type;
    public readonly Vector2 DefaultWorkingArea;
    public readonly RALVEREL.Margin Margin;
    public readonly Vector2 ResolutionRatio;
    public readonly Vector2 MinSize;
    public readonly Vector2 DefaultScreenArea;
    private Vector2 _preferredSize;

    public ScreenAdapter(PlatformType localType, Vector2 localDefaultWorkingArea, RALVEREL.Margin margin, Vector2 resolutionRatio, Vector2 minSize, Vector2 preferredSize)
    {
        Type = localType;
        DefaultWorkingArea = localDefaultWorkingArea;
        Margin = margin;
        MinSize = minSize;
        ResolutionRatio = resolutionRatio;
        DefaultScreenArea = new Vector2(DefaultWorkingArea.x + Margin.horizontal, DefaultWorkingArea.y + Margin.vertical);
        ApplyScreenSizeDefault(preferredSize.x, preferredSize.y);
    }

    public float ComputeHeightForWidth(float width, float height)
    {
        float num = width / _preferredSize.x;
        // Takes the height left after the ratio's height for this width, in design units. Example:
        // preferred x 1080, width 2160, ratio 9:16, height 4000 gives (4000 − 3840) / 2 = 80.
        return (height - width / ResolutionRatio.x * ResolutionRatio.y) / num;
    }

    public Rect MaxArea = Rect.zero;

    /// <summary>
    /// Sets the maximum area.
    /// </summary>
    /// <param name="screenRect">The screenSize.</param>
    public void UpdateMaxArea(Rect screenRect)
    {
        Rect workingRect = InsetByMargin(screenRect);
        // Ratio 16:9 in a 100×50 working rect gives 80×45, because the next step (96×54) is too
        // tall.
        FitRectFromZero(workingRect, ref MaxArea);
        MaxArea.width += Margin.horizontal;
        MaxArea.height += Margin.vertical;
        // Centres the area on the screen rect, rounding each coordinate to a whole number.
        MaxArea.x = System.Convert.ToInt32(screenRect.x + screenRect.width / 2f - MaxArea.width / 2f);
        MaxArea.y = System.Convert.ToInt32(screenRect.y + screenRect.height / 2f - MaxArea.height / 2f);
    }

    public float GetScaleFactor()
    {
        // Applies only off desktop when matching width, capped at 1.085. Example: AdjustSize.y
        // 1800 gives 0.9375.
        if (!AppEnvironment.IsDesktopGameClient() && MatchWidthOrHeight == 0f)
        {
            return Mathf.Min(1.085f, AdjustSize.y / 1920f);
        }

        return 1f;
    }

    public void FitRectFromZero(Rect outer, ref Rect inner)
    {
        inner.width = 0f;
        inner.height = 0f;
        // An outer rect smaller than one ratio step leaves inner at 0×0.
        while (outer.width >= inner.width + ResolutionRatio.x && outer.height >= inner.height + ResolutionRatio.y)
        {
            inner.width = inner.width + ResolutionRatio.x;
            inner.height = inner.height + ResolutionRatio.y;
        }
    }

    /// <summary>
    /// adjustSize
    /// </summary>
    public Vector2 AdjustSize { get; private set; }

    /// <summary>
    /// MatchWidthOrHeight
    /// </summary>
    public float MatchWidthOrHeight { get; private set; }

    public void ApplyScreenSizeDefault(float width, float height)
    {
        _preferredSize = new Vector2(width, height);

        switch (Type)
        {
            case PlatformType.Mobile:
                // Height the safe area would have at the design aspect. Example: design 1080×1920
                // in a 1080×2400 safe area gives 1920, so the taller screen matches width and
                // AdjustSize becomes 1080×2400.
                int num = (int)((float)Screen.safeArea.width * height / width);
                if (Screen.safeArea.height > num)
                {
                    MatchWidthOrHeight = 0f;
                    AdjustSize = new Vector2(width, (int)(Screen.safeArea.height * (width * 100f / (float)Screen.safeArea.width) / 100f));
                }
                else
                {
                    MatchWidthOrHeight = 1f;
                    AdjustSize = new Vector2((int)(Screen.safeArea.width * (height * 100f / (float)Screen.safeArea.height) / 100f), height);
                }

                break;
            // Desktop platforms keep the design size unchanged. WinMain matches height, and the
            // other three match width.
            case PlatformType.WinMain:
                MatchWidthOrHeight = 1f;
                AdjustSize = new Vector2(width, height);
                break;
            case PlatformType.WinHoldem:
            case PlatformType.WinSlot:
            case PlatformType.WinCasino:
                MatchWidthOrHeight = 0f;
                AdjustSize = new Vector2(width, height);
                break;
        }
    }

    public Rect InsetByMargin(Rect rect)
    {
        // If the margins exceed the rect, width or height becomes negative.
        return new Rect(rect.x + Margin.left, rect.y + Margin.top, rect.width - Margin.horizontal, rect.height - Margin.vertical);
    }

    public void ResetTransformDepth(RectTransform target, bool resetDepth = true)
    {
        // Scales the current position, so each call multiplies it again.
        Vector3 localPosition = target.localPosition * GetScaleFactor();
        if (resetDepth)
        {
            localPosition.z = 0f;
        }
        target.localPosition = localPosition;
    }
}
