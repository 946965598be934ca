/*
 * Gates Nice Vibrations haptics behind the game's vibration setting. The constructor copies
 * GameSettings.Vibration into the global HapticController.hapticsEnabled flag, and four setters
 * write that flag directly without changing the settings object. Four play methods share one body:
 * return if the setting is off; when a page controller exists and frameNo is not -1, play only if
 * frameNo equals TableManager's FocusedGCIndex; otherwise play a constant pattern.
 */
using Lofelt.NiceVibrations;
using UnityEngine;

public class VibrationOption
{
    /// <summary>
    /// Read on every play call, so a later change to Vibration takes effect in the play checks;
    /// hapticsEnabled is synced from it only in the constructor.
    /// </summary>
    private GameSettings _setting = null;

    /// <summary>
    /// This and the next three setters change only the library flag, so _setting.Vibration still
    /// gates play calls.
    /// </summary>
    public void SetHapticsEnabled(bool flg)
    {
        HapticController.hapticsEnabled = flg;
    }

    public void EnableHaptics(bool flg)
    {
        HapticController.hapticsEnabled = flg;
    }

    public void ToggleHaptics(bool flg)
    {
        HapticController.hapticsEnabled = flg;
    }

    public void ApplyHapticsEnabled(bool flg)
    {
        HapticController.hapticsEnabled = flg;
    }

    /// <summary>
    /// setting must not be null; it is dereferenced here and in every play call.
    /// </summary>
    public VibrationOption(GameSettings setting) {
        _setting = setting;
        HapticController.hapticsEnabled = _setting.Vibration;
    }

    /// <summary>
    /// バイブ(強)
    /// </summary>
    /// <param name="_playsec">秒</param>
    /// <param name="_amp">振動の大きさ</param>
    /// <param name="_freq">振動するスピード</param>
    public void HandlePlayConstant(long frameNo, float _amp, float _freq, float _playsec = 1)
    {
        // Example: with a page controller, frameNo 2 and FocusedGCIndex 1 play nothing; frameNo -1
        // skips the focus check, and without a page controller frameNo is ignored.
        if (!_setting.Vibration)
        {
            return;
        }

        if (null != Singleton2<GameViewRegistry>.Instance.GetPageController() && (-1) != frameNo) {
            if (Singleton2<TableManager>.Instance.FocusedGCIndex != frameNo) {
                return;
            }
        }

        // バイブレーションの設定
        //amplitude: 振動の大きさ
        //frequency: 振動するスピード
        HapticPatterns.PlayConstant(_amp, _playsec, _freq);
    }

    /// <summary>
    /// バイブ(強)
    /// </summary>
    /// <param name="_playsec">秒</param>
    /// <param name="_amp">振動の大きさ</param>
    /// <param name="_freq">振動するスピード</param>
    public void PlayConstant(long frameNo, float _amp, float _freq, float _playsec=1)
    {
        // Same body as HandlePlayConstant.
        if (!_setting.Vibration)
        {
            return;
        }

        if (null != Singleton2<GameViewRegistry>.Instance.GetPageController() && (-1) != frameNo)
        {
            if (Singleton2<TableManager>.Instance.FocusedGCIndex != frameNo)
            {
                return;
            }
        }

        // バイブレーションの設定
        //amplitude: 振動の大きさ
        //frequency: 振動するスピード
        HapticPatterns.PlayConstant(_amp, _playsec, _freq);
    }

    /// <summary>
    /// バイブ(強)
    /// </summary>
    /// <param name="_playsec">秒</param>
    /// <param name="_amp">振動の大きさ</param>
    /// <param name="_freq">振動するスピード</param>
    public void PlayConstantVibration(long frameNo, float _amp, float _freq, float _playsec = 1)
    {
        // Same body as HandlePlayConstant.
        if (!_setting.Vibration)
        {
            return;
        }

        if (null != Singleton2<GameViewRegistry>.Instance.GetPageController() && (-1) != frameNo)
        {
            if (Singleton2<TableManager>.Instance.FocusedGCIndex != frameNo)
            {
                return;
            }
        }

        // バイブレーションの設定
        //amplitude: 振動の大きさ
        //frequency: 振動するスピード
        HapticPatterns.PlayConstant(_amp, _playsec, _freq);
    }

    /// <summary>
    /// バイブ(強)
    /// </summary>
    /// <param name="_playsec">秒</param>
    /// <param name="_amp">振動の大きさ</param>
    /// <param name="_freq">振動するスピード</param>
    public void PlayVibration(long frameNo, float _amp, float _freq, float _playsec = 1)
    {
        // Same body as HandlePlayConstant.
        if (!_setting.Vibration)
        {
            return;
        }

        if (null != Singleton2<GameViewRegistry>.Instance.GetPageController() && (-1) != frameNo)
        {
            if (Singleton2<TableManager>.Instance.FocusedGCIndex != frameNo)
            {
                return;
            }
        }

        // バイブレーションの設定
        //amplitude: 振動の大きさ
        //frequency: 振動するスピード
        HapticPatterns.PlayConstant(_amp, _playsec, _freq);
    }
}
