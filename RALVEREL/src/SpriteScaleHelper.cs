/*
 * Static helpers that compute scales to fit or fill a sprite to the camera view, resize a rect to
 * a reference size keeping its aspect, and shuffle lists and arrays. The view size is the
 * top-right viewport corner from ViewportToWorldPoint doubled, which equals the full view only
 * when the camera is centred on the world origin. Divisions go through NumericSafeOps.SafeDivide
 * with 0f as the fallback argument.
 */
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

public static class SpriteScaleHelper
{
    /// <summary>
    /// A corner with x below y means a view taller than wide, which uses the width scale; e.g.
    /// corner (2.8, 5) picks GetWidthScale.
    /// </summary>
    public static Vector3 FitSpriteToScreen(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        var delta = camera.ViewportToWorldPoint(Vector2.one);
        return delta.x < delta.y
            ? GetWidthScale(uiElement, sprite, camera, scaleRate)
            : GetHeightScale(uiElement, sprite, camera, scaleRate);
    }

    /// <summary>
    /// Keeps the reference width and derives height from the rect's aspect: sizeDelta 200×100 with
    /// reference width 400 gives (400, 100×400/200 = 200).
    /// </summary>
    public static Vector2 ScaleByHeight(RectTransform rectTrans, Vector2 referenceSize, float scaleRate = 1f)
    {
        var sizeDelta = rectTrans.sizeDelta;
        return new Vector2(referenceSize.x, NumericSafeOps.SafeDivide(sizeDelta.y * referenceSize.x, sizeDelta.x, 0f)) * scaleRate;
    }

    /// <summary>
    /// Keeps the reference height and derives width: sizeDelta 200×100 with reference height 300
    /// gives (200×300/100 = 600, 300).
    /// </summary>
    public static Vector2 ScaleByWidth(RectTransform rectTrans, Vector2 referenceSize, float scaleRate = 1f)
    {
        var sizeDelta = rectTrans.sizeDelta;
        return new Vector2(NumericSafeOps.SafeDivide(sizeDelta.x * referenceSize.y, sizeDelta.y, 0f), referenceSize.y) * scaleRate;
    }

    /// <summary>
    /// rectTrans is not read; the result is only the reference size times the rate.
    /// </summary>
    public static Vector2 ScaleVector(RectTransform rectTrans, Vector2 referenceSize, float scaleRate = 1f)
    {
        return referenceSize * scaleRate;
    }

    /// <summary>
    /// A reference taller than wide keeps the reference width (ScaleByHeight); otherwise the
    /// reference height is kept.
    /// </summary>
    public static Vector2 FitRectInside(RectTransform rectTrans, Vector2 referenceSize, float scaleRate = 1f)
    {
        return referenceSize.x < referenceSize.y
            ? ScaleByHeight(rectTrans, referenceSize, scaleRate)
            : ScaleByWidth(rectTrans, referenceSize, scaleRate);
    }

    /// <summary>
    /// The reverse choice of FitRectInside for the same reference size.
    /// </summary>
    public static Vector2 FitRectOutside(RectTransform rectTrans, Vector2 referenceSize, float scaleRate = 1f)
    {
        return referenceSize.x < referenceSize.y
            ? ScaleByWidth(rectTrans, referenceSize, scaleRate)
            : ScaleByHeight(rectTrans, referenceSize, scaleRate);
    }
    /// <summary>
    /// Get screen height
    /// </summary>
    public static float GetWorldHeight(Camera camera)
    {
        // An orthographic camera of size 5 at the origin gives 5 × 2 = 10.
        return camera.ViewportToWorldPoint(Vector2.one).y * 2;
    }

    /// <summary>
    /// Compares the view's aspect with the sprite's pixel aspect: a 17.78×10 view (1.78) and a
    /// 100×200 sprite (0.5) pick the width scale. A zero view height or sprite height returns
    /// Vector3.zero.
    /// </summary>
    public static Vector3 FitSpriteToCamera(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        var unitPPU = GetWorldWidth(camera);
        var unitH = GetWorldHeight(camera);
        var spriteW = sprite.rect.width;
        var spriteH = sprite.rect.height;

        if (unitH == 0 || spriteH == 0)
            return Vector3.zero;

        return NumericSafeOps.SafeDivide(unitPPU, unitH, 0f) > NumericSafeOps.SafeDivide(spriteW, spriteH, 0f)
            ? GetWidthScale(uiElement, sprite, camera, scaleRate)
            : GetHeightScale(uiElement, sprite, camera, scaleRate);
    }
    /// <summary>
    /// shuffles the list
    /// </summary>
    public static void Shuffle<T>(this System.Collections.Generic.List<T> list, int times = 3)
    {
        // Each pass swaps every index with a random index in [0, count), since the int overload of
        // Random.Range excludes its maximum; times is raised to at least 1, and an empty list does
        // nothing.
        var count = list.Count;
        times = Mathf.Max(times, 1);
        for (var t = 0; t < times; t++)
        {
            for (var i = 0; i < count; i++)
            {
                var rnd = Random.Range(0, count);
                if (rnd != i)
                {
                    (list[i], list[rnd]) = (list[rnd], list[i]);
                }
            }
        }
    }

    /// <summary>
    /// Same passes as the list overload, applied to an array in place.
    /// </summary>
    public static void Shuffle<T>(this T[] list, int times = 3)
    {
        var count = list.Length;
        times = Mathf.Max(times, 1);
        for (var t = 0; t < times; t++)
        {
            for (var i = 0; i < count; i++)
            {
                var rnd = Random.Range(0, count);
                if (rnd != i)
                {
                    (list[i], list[rnd]) = (list[rnd], list[i]);
                }
            }
        }
    }

    /// <summary>
    /// Uniform scale = localScale.x × world width × PPU × rate / sprite pixel width / lossyScale.x;
    /// e.g. 1 × 10 × 100 × 1 / 500 / 1 = 2. Dividing by lossy scale cancels the parents' scaling.
    /// </summary>
    public static Vector3 GetWidthScale(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        return Vector3.one * NumericSafeOps.SafeDivide(
                NumericSafeOps.SafeDivide(uiElement.localScale.x * GetWorldWidth(camera) * sprite.pixelsPerUnit * scaleRate,
                    sprite.rect.width, 0f)
                , uiElement.lossyScale.x, 0f);
    }
    /// <summary>
    /// Get Screen Width
    /// </summary>
    public static float GetWorldWidth(Camera camera)
    {
        return camera.ViewportToWorldPoint(Vector2.one).x * 2;
    }

    /// <summary>
    /// Scales each axis on its own so the sprite stretches to the full view, with z fixed at 1.
    /// </summary>
    public static Vector3 GetSpriteScale(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        return new Vector3(
            NumericSafeOps.SafeDivide(uiElement.localScale.x * GetWorldWidth(camera) * sprite.pixelsPerUnit * scaleRate, sprite.rect.width * uiElement.lossyScale.x, 0f),
            NumericSafeOps.SafeDivide(uiElement.localScale.y * GetWorldHeight(camera) * sprite.pixelsPerUnit * scaleRate, sprite.rect.height * uiElement.lossyScale.y, 0f),
            1);
    }

    /// <summary>
    /// Like GetWidthScale on the y axis: world height 10, PPU 100, sprite 250 px tall and unit
    /// scales give 4.
    /// </summary>
    public static Vector3 GetHeightScale(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        return Vector3.one * NumericSafeOps.SafeDivide(
                NumericSafeOps.SafeDivide(uiElement.localScale.y * GetWorldHeight(camera) * sprite.pixelsPerUnit * scaleRate,
                    sprite.rect.height, 0f)
                , uiElement.lossyScale.y, 0f);
    }

    /// <summary>
    /// The reverse of FitSpriteToScreen: a corner with x above y, a view wider than tall, uses the
    /// width scale.
    /// </summary>
    public static Vector3 FillSpriteToScreen(Transform uiElement, Sprite sprite, Camera camera, float scaleRate = 1f)
    {
        var delta = camera.ViewportToWorldPoint(Vector2.one);
        return delta.x > delta.y
            ? GetWidthScale(uiElement, sprite, camera, scaleRate)
            : GetHeightScale(uiElement, sprite, camera, scaleRate);
    }
}
