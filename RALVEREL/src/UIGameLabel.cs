/*
 * Drives one game label: a main text with a gradient image for a table type, a separate text for a
 * satellite stage, and a pin object. Several methods share identical bodies. Every pin setter
 * simply activates or hides the pin. The stage and SiNo setters write the table label and gradient
 * and clear the satellite text, differing only in the flag passed to GetTableTypeLabel.
 */
using MPUIKIT;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class UIGameLabel : MonoBehaviour, ISiNoSetter
{
    [SerializeField] private MPImage _image;
    [SerializeField] private TextMeshProUGUI _text;
    [SerializeField] private Text _satelliteText;

    [SerializeField] private GameObject _pin;

    /// <summary>
    /// ロビーゲームの画面遷移方法に応じてPinViewのアクティブステートをセットする
    /// </summary>
    /// <param name="isGameLoad"></param>
    public void SetPin(bool isGameLoad)
    {
        _pin.SetActive(isGameLoad);
    }

    public void SetPinVisible(bool isGameLoad)
    {
        _pin.SetActive(isGameLoad);
    }

    /// <summary>
    /// UIGameLabelの初期化ゲーム番号を設定する
    /// </summary>
    /// <param name="gameNo"></param>
    public void ShowStageLabel(TableTypeId gameNo)
    {
        // Passing false here is the only difference from SetSiNo and ShowSiNoLabel, which pass
        // true.
        _text.text = PokerGameExtensions.GetTableTypeLabel(gameNo, false);
        // The satellite text is cleared so only one of the two texts shows at a time.
        _satelliteText.text = string.Empty;
        _image.GradientEffect = PokerGameExtensions.GetTableGradient(gameNo);
    }

    private void Awake()
    {
        // The pin starts hidden until one of the pin setters turns it on.
        _pin.SetActive(false);
    }

    public void ShowSatelliteLabel(LevelStage stageNo)
    {
        var str = GeneralExtensions.GetDisplayName(stageNo);
        // A blank display name leaves both texts unchanged, so whatever label was shown before
        // stays visible.
        if (!string.IsNullOrWhiteSpace(str))
        {
            // The image gradient is left alone, so it keeps the colour of the last table type set.
            _text.text = string.Empty;
            _satelliteText.text = str;
        }
    }

    public void SetPinHidden(bool isGameLoad)
    {
        _pin.SetActive(isGameLoad);
    }

    public void ShowStageLabelRefresh(TableTypeId gameNo)
    {
        _text.text = PokerGameExtensions.GetTableTypeLabel(gameNo, false);
        _satelliteText.text = string.Empty;
        _image.GradientEffect = PokerGameExtensions.GetTableGradient(gameNo);
    }

    public void SetSatelliteStage(LevelStage stageNo)
    {
        var str = GeneralExtensions.GetDisplayName(stageNo);
        if (!string.IsNullOrWhiteSpace(str))
        {
            _text.text = string.Empty;
            _satelliteText.text = str;
        }
    }

    public void SetSiNo(TableTypeId gameNo)
    {
        _text.text = PokerGameExtensions.GetTableTypeLabel(gameNo, true);
        _satelliteText.text = string.Empty;
        _image.GradientEffect = PokerGameExtensions.GetTableGradient(gameNo);
    }

    public void SetPinState(bool isGameLoad)
    {
        _pin.SetActive(isGameLoad);
    }

    public void ShowSiNoLabel(TableTypeId gameNo)
    {
        _text.text = PokerGameExtensions.GetTableTypeLabel(gameNo, true);
        _satelliteText.text = string.Empty;
        _image.GradientEffect = PokerGameExtensions.GetTableGradient(gameNo);
    }

    public void ShowSatelliteLabelAlt(LevelStage stageNo)
    {
        var str = GeneralExtensions.GetDisplayName(stageNo);
        if (!string.IsNullOrWhiteSpace(str))
        {
            _text.text = string.Empty;
            _satelliteText.text = str;
        }
    }

    /// <summary>
    /// 予約されているゲームに応じて、UIPinの表示非表示を切り替える
    /// </summary>
    /// <param name="isGameLoad">trueでゲームが予約されている</param>
    public void SetPinEnabled(bool isGameLoad)
    {
        _pin.SetActive(isGameLoad);
    }
}
