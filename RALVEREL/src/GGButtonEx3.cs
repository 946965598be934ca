/*
 * A Button that dims or restores its child graphics to match its interactable state, reapplying
 * this on enable and after every selection-state transition. Awake caches every MaskableGraphic
 * underneath, inactive ones included, and sets the flag without which no colouring happens. Each
 * graphic then gets NumberFormatting.ChangeAlpha with 255 when interactable or 102 when not.
 */
using DG.Tweening;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

[AddComponentMenu("UI/GGButtonEx3")]
public class GGButtonEx3 : UnityEngine.UI.Button
{
    MaskableGraphic[] _graphics;
    bool _init_yn;

    protected override void Awake()
    {
        base.Awake();

        _init_yn = true;

        _graphics = GetComponentsInChildren<MaskableGraphic>(true);
    }

    protected override void DoStateTransition(SelectionState state, bool instant)
    {
        base.DoStateTransition(state, instant);
        LocalDoStateTransition();
    }


    protected override void OnEnable()
    {
        base.OnEnable();
        SetColorDark();
    }

    void LocalDoStateTransition()
    {
        if (!_init_yn) return;

        SetColorDark();
    }

    void SetColorDark()
    {
        // Skips any call that arrives before Awake has cached the graphics.
        if (!_init_yn || _graphics == null) return;

        foreach (var item in _graphics)
        {
            // The button's own graphic is left to the base transition; only children, and only
            // entries passing UnityExtensions.IsValid, are recoloured.
            if (UnityExtensions.IsValid(item) && item.transform != transform)
            {
                item.color = NumberFormatting.ChangeAlpha(item.color, interactable ? 255 : 102);
            }
        }
    }
}
