/*
 * Extension and static helpers for Unity UI that measure `Text` with `TextGenerator` and resize or
 * reposition `RectTransform`s to match. Text measuring follows one pattern: spaces are swapped for
 * underscores, the text is laid out in a given size, and the visible-character count is compared
 * with the string length. `TruncateWithPostfixInSize` is the core truncation routine; the
 * single-line, multi-line and width-limited wrappers pass it a size taken from the component's
 * rect or from `GetLineSpace`. Several measuring methods set `resizeTextForBestFit` to false on
 * the passed `Text` as a lasting side effect. The layout helpers size a layout group, or its last
 * child, from the sizes of its active children.
 */
using System;
using System.Linq;
using frame8.Logic.Misc.Other.Extensions;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public static class UiTextHelpers
{
    /// <summary>
    /// Sets `str`, then grows or shrinks `go`'s height by the gap between the text's preferred
    /// height and its current rect height, after clamping by any nonzero limit. Example: preferred
    /// 80, text rect height 50, no limits gives go 30 units taller.
    /// </summary>
    public static void Fit(GameObject go, Text text, string str, long maxWidth = 0, long minWidth = 0)
    {
        if (text == null)
        {
            return;
        }

        text.text = str;
        var width = text.preferredHeight;
        if (maxWidth != 0 && width > maxWidth)
        {
            width = maxWidth;
        }

        if (minWidth != 0 && width < minWidth)
        {
            width = minWidth;
        }

        var offset = width - text.GetComponent<RectTransform>().rect.height;
        var rect = go.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(rect.sizeDelta.x, rect.sizeDelta.y + offset);
    }
    
    public static string GetWrappedEllipsizedText(this Text text, string str, string postfix = "...", bool isSingle = false)
    {
        // Splits only on `Environment.NewLine`, so a string whose line breaks use another sequence
        // counts as one line here.
        var strings = str.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        if (strings.Length <= 1)
        {
            // A single line is returned unchanged unless `isSingle` asks for it to be truncated to
            // the whole rect.
            if (!isSingle)
            {
                return str;
            }
            
            return text.TruncateWithPostfix(str, postfix);
        }

        // Each line is truncated on its own against a box one line high and as wide as the rect,
        // so every line ends up on a single row with its own postfix.
        var oneLineSize = new Vector2(text.rectTransform.rect.width, GetLineSpace(text));
        var newStr = strings.Select(item => text.TruncateWithPostfixInSize(oneLineSize, item, postfix));
        return string.Join(Environment.NewLine, newStr);

    }
    
    public static bool IsTextOverflowing(this Text text, string str)
    {
        return text.IsTextOverflowing(str, text.rectTransform.rect.size);
    }

    public static void SetAnchoredX(this RectTransform rectTransform, float x)
    {
        rectTransform.anchoredPosition = new Vector2(x, rectTransform.anchoredPosition.y);
    }

    public static void NativeSizeKeepWidth(this Image image)
    {
        // Keeps the current width and scales the native height by the same ratio. Example: width
        // 200 and native size 100×50 give 200×100.
        var width = image.rectTransform.sizeDelta.x;
        image.SetNativeSize();
        var size = image.rectTransform.sizeDelta;
        image.rectTransform.sizeDelta = new Vector2(width, size.y * width / size.x);
    }

    public static void ResetOffsets(this RectTransform rectTransform)
    {
        rectTransform.offsetMax = new Vector2(0f, 0f);
        rectTransform.offsetMin = new Vector2(0f, 0f);
    }

    public static string GetHierarchyPath(this Transform transform)
    {
        // Builds the path from the leaf upward, giving for example "/Canvas/Panel/Button"; the
        // root's name is included.
        var path = "/" + transform.name;
        while (transform.parent != null)
        {
            transform = transform.parent;
            path = "/" + transform.name + path;
        }

        return path;
    }

    public static void SetWrappedEllipsizedText(this Text text, string str, string postfix = "...", bool isSingle = false)
    {
        var strings = str.Split(new[] { Environment.NewLine }, StringSplitOptions.None);

        // Same branching as `GetWrappedEllipsizedText`, but the result is written into `text.text`
        // instead of returned.
        if (strings.Length <= 1)
        {
            if (isSingle)
            {
                text.SetEllipsizedText(str, postfix);
                return;
            }

            text.text = str;
            return;
        }

        var oneLineSize = new Vector2(text.rectTransform.rect.width, GetLineSpace(text));
        var newStr = strings.Select(item => text.TruncateWithPostfixInSize(oneLineSize, item, postfix));
        text.text = string.Join(Environment.NewLine, newStr);
    }

    public static GameObject InstantiateUnder(GameObject parent, GameObject go)
    {
        // The clone is returned as-is, without a parent, when `parent` is null.
        var bg = GameObject.Instantiate(go);
        if (bg != null && parent != null)
        {
            var trans = bg.transform;
            // After reparenting, local position, rotation and scale are reset so the clone sits at
            // the parent's origin. Only the clone's own layer is copied, not its children's.
            trans.SetParent(parent.transform );
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;
            bg.layer = parent.layer;
        }
        return bg;
    }

    public static bool IsTextOverflowing(this Text text, string str, Vector2 size)
    {
        // Empty or whitespace-only strings never count as overflowing.
        if (string.IsNullOrWhiteSpace(str))
        {
            return false;
        }
        
        text.resizeTextForBestFit = false;
        // The underscore swap keeps the length equal to `str`, so the visible count below can be
        // compared with `str.Length` directly.
        var testString = str.Replace(" ", "_");
        var generator = new TextGenerator();
        var set = text.GetGenerationSettings(size);
        generator.Populate(testString, set);
        var charCount = generator.characterCountVisible;
        return str.Length > charCount;
    }

    public static void SetButtonDisabledVisual(UnityEngine.UI.Button btn, bool gray)
    {
        if (btn == null || btn.image == null)
        {
            return;
        }

        // Disabling the `Button` component, rather than the `GameObject`, keeps it on screen while
        // it stops responding. The tint shows its state.
        btn.enabled = !gray;
        if (gray)
        {
            btn.image.color = Color.gray;
        }
        else
        {
            btn.image.color = Color.white;
        }
    }

    public static void ForceExpandVerticalLayout(this VerticalLayoutGroup verticalLayoutGroup)
    {
        var trans = verticalLayoutGroup.transform;
        var parentRectTrans = trans as RectTransform;

        // Resizes only the last child so that the active children fill the group's height.
        var childCount = trans.childCount;
        if (childCount == 0)
        {
            return;
        }

        var last = trans.GetChild(childCount - 1) as RectTransform;
        if (childCount == 1)
        {
            last.SetHeight(parentRectTrans.rect.height);
        }
        else
        {
            var first = IndexArrayBuilder.CreateIndexRange(childCount).Select(i => trans.GetChild(i) as RectTransform).Where(rt => UnityExtensions.IsValid(rt) && rt.gameObject.activeSelf);
            // The sum includes the last child itself (if active) and one spacing per counted
            // child; padding is not used. Example: parent 500, active heights 100, 150 and last
            // 50, spacing 10 gives a sum of 330, so last becomes 500 + 50 − 330 = 220.
            last.SetHeight(parentRectTrans.rect.height + last.rect.height - first.Sum(rt => rt.rect.height + verticalLayoutGroup.spacing));
        }
    }

    public static float GetPreferredWidthOf(this Text text, string str)
    {
        return text.GetPreferredWidthOfInSize(text.rectTransform.rect.size, str);
    }

    public static void SetOffsetsUniform(this RectTransform rectTransform, float y)
    {
        rectTransform.offsetMax = new Vector2(y, y);
        rectTransform.offsetMin = new Vector2(y, y);
    }

    public static void FitWidthToText(GameObject button, Text childText, float padding = 50f)
    {
        if (button == null || childText == null)
        {
            return;
        }

        // `width` is the extra width the text needs, so the button ends up at preferred width plus
        // padding; its current height is kept.
        var width = childText.preferredWidth - childText.GetComponent<RectTransform>().rect.width;
        var rectTransform = button.GetComponent<RectTransform>();
        rectTransform.sizeDelta = new Vector2(childText.rectTransform.rect.width + width + padding, rectTransform.rect.height);
    }

    public static void FitTextWidthPadded(Text text, int w = 18, int h = 0)
    {
        if (!UnityExtensions.IsValid(text))
        {
            return;
        }
        var rect = text.rectTransform;
        // Height is truncated to an integer before `h` is added.
        rect.sizeDelta = new Vector2(text.preferredWidth+ w, (int)rect.rect.height + h);
    }

    public static float GetLineSpace(this Text text)
    {
        // Measures one line as the preferred height of a single "A" with horizontal overflow, so
        // wrapping cannot add lines, times the text's `lineSpacing`.
        var set = text.GetGenerationSettings(text.cachedTextGenerator.rectExtents.size / 2);
        set.horizontalOverflow = HorizontalWrapMode.Overflow;
        var space = text.cachedTextGeneratorForLayout.GetPreferredHeight("A", set) * text.lineSpacing;
        // Dividing by a nonzero `scaleFactor` converts the generator's scaled result back to rect
        // units.
        if (set.scaleFactor != 0)
        {
            return space / set.scaleFactor;
        }

        return space;
    }

    public static void ForceExpandHorizontalLayout(this HorizontalLayoutGroup horizontalLayoutGroup)
    {
        var trans = horizontalLayoutGroup.transform;
        var parentRectTrans = trans as RectTransform;

        int childCount = trans.childCount;
        if (childCount == 0)
        {
            return;
        }

        var last = trans.GetChild(childCount - 1) as RectTransform;
        if (childCount == 1)
        {
            last.SetWidth(parentRectTrans.rect.width);
        }
        else
        {
            // Same approach as `ForceExpandVerticalLayout`, using widths: the last child takes
            // whatever width the other active children and spacings leave in the parent.
            var first = IndexArrayBuilder.CreateIndexRange(childCount).Select(i => trans.GetChild(i) as RectTransform).Where(rt => UnityExtensions.IsValid(rt) && rt.gameObject.activeSelf);
            last.SetWidth(parentRectTrans.rect.width + last.rect.width - first.Sum(rt => rt.rect.width + horizontalLayoutGroup.spacing));
        }
    }

    public static string TruncateWithPostfix(this Text text, string str, string postfix = "...")
    {
        return text.TruncateWithPostfixInSize(text.GetComponent<RectTransform>().rect.size, str, postfix);
    }

    public static void SetTopPivotPosition(this RectTransform rectTransform, float y)
    {
        // Places the top edge `y` units below its anchor by storing the negated value in
        // `offsetMax.y`.
        rectTransform.offsetMax = new Vector2(rectTransform.offsetMax.x, -y);
    }

    public static void ToggleSetSelect(Toggle[] toggles, int activeIndex)
    {
        if (null == toggles)
        {
            return;
        }

        // Stops at the first null entry, so toggles after it are left as they were. An
        // `activeIndex` outside the array turns every toggle off.
        for (int i = 0; i < toggles.Length; i++)
        {
            if(toggles[i] == null)
            {
                break;
            }
            else if (i == activeIndex)
            {
                toggles[i].isOn = true;
            }
            else
            {
                toggles[i].isOn = false;
            }
        }
    }

    public static string TrimSuffixToFit(Text faceText, string content, string postfix)
    {
        // Returns only the postfix, possibly shortened, never the content. The combined string is
        // measured as-is, without the space swap used elsewhere.
        TextGenerator textGenerator = new TextGenerator();
        var textSize = faceText.GetComponent<RectTransform>();
        var set = faceText.GetGenerationSettings(textSize.rect.size);
        textGenerator.Populate(content + postfix, set);

        int charCount = textGenerator.characterCountVisible;
        string newLine = postfix;

        if(content.Length + postfix.Length > charCount)
        {
            // If 3 or fewer characters are visible after the content, the postfix is dropped entirely.
            if(0 < charCount - content.Length - 3)
            {
                // Example: content of 5 characters, postfix of 10 and 12 visible gives 12 − 5 − 3
                // = 4, so the first 4 postfix characters plus "...".
                newLine = postfix.Substring(0, charCount - content.Length - 3);
                newLine += "...";
            }
            else
            {
                newLine = "";
            }
        }

        return newLine;
    }

    public static void SetButtonLabel(UnityEngine.UI.Button button, string showName)
    {
        if (button == null)
        {
            return;
        }

        // Only the first `Text` found under the button is relabelled.
        var childText = button.GetComponentInChildren<Text>();
        if (childText == null)
        {
            return;
        }

        childText.text = showName;
    }

    public static int GetMaxChildHeight(GameObject target)
    {
        if (target == null)
        {
            return 0;
        }

        var height = 0f;

        // The result includes the target's own `RectTransform`, and with the default arguments
        // only active objects are searched. The largest height is truncated to an int.
        var allRect = target.GetComponentsInChildren<RectTransform>();
        foreach (var rect in allRect)
        {
            if(height < rect.rect.height)
            {
                height =rect.rect.height;
            }
        }

        return (int)height;
    }

    public static bool IsTextOverflowing(this Text text)
    {
        return text.IsTextOverflowing(text.text);
    }

    public static int GetMaxChildWidth(GameObject target)
    {
        if (target == null)
        {
            return 0;
        }

        var width = 0f;
        // Same scan as `GetMaxChildHeight`, using widths.
        var allRect = target.GetComponentsInChildren<RectTransform>();
        foreach (var item in allRect)
        {
            if(width < item.rect.width)
            {
                width = item.rect.width;
            }
        }

        return (int)width;
    }

    public static void FitImageByAspect(this Image image, Rect rect)
    {
        // A landscape rect keeps the current width; a square or portrait rect keeps the current
        // height.
        if (rect.width > rect.height)
        {
            image.NativeSizeKeepWidth();
            return;
        }

         image.NativeSizeKeepHeight();
    }

    public static float GetPreferredWidthOfInSize(this Text text, Vector2 size, string str)
    {
        // Side effect: best-fit resizing stays switched off on `text` after the call.
        text.resizeTextForBestFit = false;
        var testString = str.Replace(" ", "_");
        var generator = new TextGenerator();
        var set = text.GetGenerationSettings(size);
        
        return generator.GetPreferredWidth(testString, set);
    }

    public static bool IsTextOverflowingIn(this Text text, Vector2 size)
    {
        return text.IsTextOverflowing(text.text, size);
    }

    public static void FitVerticalGroupHeight(this VerticalLayoutGroup verticalLayoutGroup, float diff = 0)
    {
        // A group that force-expands its children is left alone.
        if (verticalLayoutGroup.childForceExpandHeight)
        {
            return;
        }

        // `last` here is the group's own `RectTransform`; enumerating it visits its direct
        // children.
        if (!(verticalLayoutGroup.transform is RectTransform last))
        {
            return;
        }

        int activeCount = 0;
        float totalHeight = 0.0f;
        foreach (Transform trans in last)
        {
            if (!trans.gameObject.activeSelf)
            {
                continue;
            }

            // Children marked `ignoreLayout` take no space in the group, so they are skipped like
            // inactive ones.
            var layout = trans.GetComponent<LayoutElement>();
            if (UnityExtensions.IsValid(layout) && layout.ignoreLayout)
            {
                continue;
            }

            if (!(trans is RectTransform ele))
            {
                continue;
            }

            activeCount++;
            // Uses `sizeDelta.y`, which equals the child's height only when its anchors do not
            // stretch vertically.
            totalHeight += ele.sizeDelta.y;
        }

        if (activeCount <= 0)
        {
            last.SetHeight(verticalLayoutGroup.padding.top + verticalLayoutGroup.padding.bottom + diff);
        }
        else
        {
            // Example: padding 10 and 10, spacing 5, active heights 40 and 60 give 20 + 5 + 100 +
            // diff = 125 + diff.
            last.SetHeight(verticalLayoutGroup.padding.top + verticalLayoutGroup.padding.bottom + (activeCount - 1) * verticalLayoutGroup.spacing + totalHeight + diff);
        }
    }

    public static void SetVerPosition(this Transform transform, float y)
    {
        var position = transform.localPosition;
        transform.localPosition = new Vector3(position.x ,y, position.z);
    }

    public static void SetWidth(this RectTransform rectTransform, float x)
    {
        rectTransform.sizeDelta = new Vector2(x, rectTransform.sizeDelta.y);
    }

    public static void SetOffsets(this RectTransform rectTransform, float right, float top, float left, float bottom)
    {
        rectTransform.offsetMax = new Vector2(right, top);
        rectTransform.offsetMin = new Vector2(left, bottom);
    }

    // 根据输入的文本和文本大小,将文本处理为指定长度单行显示的文本
    public static string TruncateWithPostfixInSize(this Text text, Vector2 size, string str, string postfix = "...")
    {
        // Side effect: best-fit resizing stays off on `text` afterwards.
        text.resizeTextForBestFit = false;
        var testString = str.Replace(" ", "_");
        var generator = new TextGenerator();
        var set = text.GetGenerationSettings(size);
        generator.Populate(testString, set);

        var charCount = generator.characterCountVisible;
        // Nothing fits, so an empty string is returned instead of a bare postfix.
        if (charCount == 0)
        {
            return string.Empty;
        }

        if (str.Length <= charCount)
        {
            return str;
        }

        var postfixLength = postfix.Length;
        // Replacing spaces keeps the length, so `h` and `g` can be cut at the same index. If no
        // length fits, the loop ends at 0 and only the postfix is returned.
        var h = testString;
        var g = str;
        // Shortens the string one character at a time until the prefix plus postfix fits. For
        // example, with 10 characters fitting and the postfix "...", it tries 10, 9, 8… characters
        // and stops once the visible count, less the postfix length, is at least i. g keeps
        // the real spaces while h is the measured copy.
        for (var i = charCount; i >= 0; i--)
        {
            h = h.Substring(0, i);
            g = g.Substring(0, i);
            generator.Populate(h + postfix, set);
            charCount = generator.characterCountVisible - postfixLength;
            if (charCount >= i)
            {
                break;
            }
        }

        return g + postfix;
    }
    
    public static void SetOffsetMin(this RectTransform rectTransform, float y)
    {
        rectTransform.offsetMin = new Vector2(rectTransform.offsetMin.x, y);
    }

    public static void FitTextWithinParent(Transform rootTrans, Text target, string content, float maxlen, float minlen, float postfix = 0)
    {
        if (rootTrans == null || target == null)
        {
            return;
        }

        // `diff` is the fixed margin between root and target widths; the limits are shifted by it
        // so they apply to the target's width.
        var diff = rootTrans.GetComponent<RectTransform>().rect.width - target.GetComponent<RectTransform>().rect.width;
        maxlen -= diff;
        minlen -= diff;
        target.text = content;
        // Example: root 300, target 250, so diff 50; maxlen 400 becomes 350 and minlen 100 becomes
        // 50. A preferred width of 200 gives size −50, and the root shrinks by 50. `postfix` is
        // extra width, not text.
        var size = Mathf.Clamp(target.preferredWidth + postfix, minlen, maxlen) - target.GetComponent<RectTransform>().rect.width;
        rootTrans.GetComponent<RectTransform>().sizeDelta = new Vector2(rootTrans.GetComponent<RectTransform>().sizeDelta.x + size,
            rootTrans.GetComponent<RectTransform>().sizeDelta.y);

        // The final text is cut with a three-character "..." against the target's rect.
        SetTextTruncated(target, content);
    }

    public static void SetTextAndFitWidth(Text faceText, string value, int w = 18, int h = 0)
    {
        if (faceText == null)
        {
            return;
        }

        faceText.text = value;
        var width = faceText.preferredWidth;
        var rect = faceText.GetComponent<RectTransform>();
        var height = (int)rect.rect.height;
        // Width is the preferred width plus `w`; height is the truncated current height plus `h`.
        rect.sizeDelta = new Vector2(width + w, height + h);
    }

    public static void SetHeight(this RectTransform rectTransform, float y)
    {
        rectTransform.sizeDelta = new Vector2(rectTransform.sizeDelta.x, y);
    }

    public static Transform FindTopLevelUnderCanvas(GameObject go)
    {
        Transform parent = null;
        if (null != go)
        {
            parent = go.transform;
            while (true)
            {
                // Walks up until it reaches the root or the child of an object named "Canvas
                // (Environment)", and returns that transform. A null `go` gives null.
                if (null == parent.parent || parent.parent.name == "Canvas (Environment)")
                {
                    break;
                }
                else
                {
                    parent = parent.parent;
                }
            }
        }
        return parent;
    }

    public static void SetLocalPositionXY(Transform transform, int x, int y)
    {
        if (transform == null)
        {
            return;
        }

        // z is always reset to 0.
        transform.localPosition = new Vector3(x, y, 0);
    }

    public static void ScrollToItem(this ScrollRect scrollRect, int current, int total, int orientation, float screenMiddleAnchorRatio = 0.5f)
    {
        // Example, horizontal: total 10, current 4 becomes position 5; content 1000, viewport 300,
        // ratio 0.5 give (500 − 150) / 700 = 0.5.
        screenMiddleAnchorRatio = Mathf.Clamp01(screenMiddleAnchorRatio);
        // 增1以将当前序号转换为位置，因为当前序号是从0开始计算的
        current = Math.Min(current + 1, total);
        // Any orientation other than 0 or 1 leaves the scroll position unchanged.
        switch (orientation)
        {
            // 横向
            case 0:
                var viewportWidth = scrollRect.viewport.rect.width;
                // 滚动视图内容的大小
                var contentWidth = scrollRect.content.rect.width;
                // 内容大小小于可视区域时不需要滚动
                if (viewportWidth >= contentWidth || contentWidth == 0)
                {
                    scrollRect.horizontalNormalizedPosition = 0.0f;
                    return;
                }

                scrollRect.horizontalNormalizedPosition =
                    Mathf.Clamp01((current * contentWidth / total - viewportWidth * screenMiddleAnchorRatio) / (contentWidth - viewportWidth));
                break;
            // 纵向
            case 1:
                var viewportHeight = scrollRect.viewport.rect.height;
                // 滚动视图内容的大小
                var contentHeight = scrollRect.content.rect.height;

                // 内容大小小于可视区域时不需要滚动
                if (viewportHeight >= contentHeight || contentHeight == 0)
                {
                    scrollRect.verticalNormalizedPosition = 1.0f;
                    return;
                }

                // Vertical normalized position 1 is the top, so the ratio is inverted.
                scrollRect.verticalNormalizedPosition =
                    1.0f - Mathf.Clamp01((current * contentHeight / total - viewportHeight * screenMiddleAnchorRatio) / (contentHeight - viewportHeight));
                break;
        }
    }

    public static string TruncateToWidth(this Text text, string str, string postfix = "...")
    {
        // Truncates to one line: the box is the rect's width and a single line's height.
        return text.TruncateWithPostfixInSize(new Vector2(text.rectTransform.rect.width, GetLineSpace(text)), str, postfix);
    }

    public static void SetTextTruncated(Text text, string str)
    {
        var testString = str.Replace(" ", "_");
        var generator = new TextGenerator();
        var rect = text.GetComponent<RectTransform>();
        var set = text.GetGenerationSettings(rect.rect.size);
        generator.Populate(testString, set);

        var charCount = generator.characterCountVisible;
        var newStr = str;
        // Example: 10 visible and 15 characters gives the first 7 plus "..."; with 3 or fewer
        // visible the text is cleared.
        if (str.Length > charCount)
        {
            if (0 < charCount - 3)
            {
                newStr = str.Substring(0, charCount - 3);
                newStr += "...";
            }
            else
            {
                newStr = "";
            }
        }

        text.text = newStr;
    }

    public static void FitHorizontalGroupWidth(this HorizontalLayoutGroup horizontalLayoutGroup, float diff = 0)
    {
        // Width counterpart of `FitVerticalGroupHeight`: padding, spacing between active children
        // and their `sizeDelta.x` sum, plus `diff`.
        if (horizontalLayoutGroup.childForceExpandWidth)
        {
            return;
        }

        if (!(horizontalLayoutGroup.transform is RectTransform last))
        {
            return;
        }

        int activeCount = 0;
        float totalWidth = 0.0f;
        foreach (Transform trans in last)
        {
            if (!trans.gameObject.activeSelf)
            {
                continue;
            }

            var layout = trans.GetComponent<LayoutElement>();
            if (UnityExtensions.IsValid(layout) && layout.ignoreLayout)
            {
                continue;
            }

            if (!(trans is RectTransform ele))
            {
                continue;
            }

            activeCount++;
            totalWidth += ele.sizeDelta.x;
        }

        if (activeCount <= 0)
        {
            last.SetWidth(horizontalLayoutGroup.padding.left + horizontalLayoutGroup.padding.right + diff);
        }
        else
        {
            last.SetWidth(horizontalLayoutGroup.padding.left + horizontalLayoutGroup.padding.right + (activeCount - 1) * horizontalLayoutGroup.spacing + totalWidth + diff);
        }
    }

    public static void SetEllipsizedTextInSize(this Text text, Vector2 size, string str, string postfix = "...")
    {
        text.text = text.TruncateWithPostfixInSize(size, str, postfix);
    }

    public static void FitContainerToText(GameObject color_bg, Text simpleInfo, int maxlen, int minlen, int w = 50, int h = 6)
    {
        if (color_bg == null || simpleInfo == null)
        {
            return;
        }

        // Width becomes at least `maxlen` and height at least `minlen`. Example: preferred 120, w
        // 50, maxlen 200 gives width 200; height 30 + 6 with minlen 40 gives 40.
        int texttWidth = (int)simpleInfo.preferredWidth;

        var btnRect = color_bg.GetComponent<RectTransform>();
        int btnHeight = (int)btnRect.rect.height;

        int widthAddFixValue = texttWidth + w;
        int heightAddFixValue = btnHeight + h;

        if (widthAddFixValue < maxlen)
        {
            widthAddFixValue = maxlen;
        }

        if (heightAddFixValue < minlen)
        {
            heightAddFixValue = minlen;
        }

        btnRect.sizeDelta = new Vector2(widthAddFixValue, heightAddFixValue);
    }

    public static void SetAnchoredY(this RectTransform rectTransform, float y)
    {
        rectTransform.anchoredPosition = new Vector2(rectTransform.anchoredPosition.x, y);
    }

    public static void SetLocalX(this Transform transform, float x)
    {
        var position = transform.localPosition;
        transform.localPosition = new Vector3(x, position.y, position.z);
    }

    //设置文本的同时扩充宽度
    public static void SetTextWithMaxWidth(Text mInfo, string value, float minWidth = 0f)
    {
        mInfo.text = value;

        var rect = mInfo.GetComponent<RectTransform>();
        var width = mInfo.preferredWidth;
        // A nonzero `minWidth` acts as an upper bound here. Example: preferred 300 with `minWidth`
        // 200 gives 200; a smaller preferred width is kept.
        if (0f != minWidth)
        {
            if (width > minWidth)
            {
                width = minWidth;
            }
        }

        rect.sizeDelta = new Vector2(width, rect.sizeDelta.y);
    }

    public static void SetLeftOffset(this RectTransform rectTransform, float x)
    {
        rectTransform.offsetMin = new Vector2(x, rectTransform.offsetMin.y);
    }

    public static void ApplyScaleXToSize(this RectTransform rectTransform)
    {
        var sizeDelta = rectTransform.sizeDelta;
        var scale = rectTransform.localScale;
        // Bakes the x scale into the size and resets scale.x to 1. Example: width 100 at scale 0.5
        // becomes width 50 at scale 1.
        rectTransform.sizeDelta = new Vector2(sizeDelta.x * scale.x, sizeDelta.y);
        scale.x = 1f;
        rectTransform.localScale = scale;
    }

    public static void ApplyScaleYToSize(this RectTransform rectTransform)
    {
        var sizeDelta = rectTransform.sizeDelta;
        var scale = rectTransform.localScale;
        rectTransform.sizeDelta = new Vector2(sizeDelta.x, sizeDelta.y * scale.y);
        scale.y = 1f;
        rectTransform.localScale = scale;
    }

    public static void NativeSizeKeepHeight(this Image image)
    {
        var height = image.rectTransform.sizeDelta.y;
        image.SetNativeSize();
        var size = image.rectTransform.sizeDelta;
        // Keeps the current height and scales the native width by the same ratio, mirroring
        // `NativeSizeKeepWidth`.
        image.rectTransform.sizeDelta = new Vector2(size.x * height / size.y, height);
    }

    public static void SetEllipsizedText(this Text text, string str, string postfix = "...")
    {
        text.SetEllipsizedTextInSize(text.GetComponent<RectTransform>().rect.size, str, postfix);
    }

    public static void SetRightOffset(this RectTransform rectTransform, float x)
    {
        // The offset is negated, so a positive `x` moves the right edge `x` units inside its
        // anchor.
        rectTransform.offsetMax = new Vector2(-x, rectTransform.offsetMax.y);
    }

    public static void SetTextAndClampWidth(Text mInfo, string value, int maxWidth=0, int minWidth=0)
    {
        if (mInfo == null)
        {
            return;
        }

        mInfo.text = value;
        float width = mInfo.preferredWidth;

        // Zero means no limit. Example: preferred 90 with maxWidth 80 and minWidth 100 is capped
        // to 80, then raised to 100.
        if (0 != maxWidth)
        {
            if (width > maxWidth)
            {
                width = maxWidth;
            }
        }

        if (0 != minWidth)
        {
            if (width < minWidth)
            {
                width = minWidth;
            }
        }

        var rect = mInfo.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(width, rect.sizeDelta.y);
    }
}
