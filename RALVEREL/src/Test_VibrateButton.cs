/*
 * On click, this test button plays a constant vibration and shows a warning popup with the
 * haptics-enabled flag and the vibration option setting.
 */
using Lofelt.NiceVibrations;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class Test_VibrateButton : MonoBehaviour
{
    private void Awake()
    {
        GetComponent<Button>().onClick.AddListener(() =>
        {
            Singleton2<OptionsManager>.Instance.Vibration.PlayConstant(-1L, 1f, 0.1f, 1f);
            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(string.Format("{0} {1}", HapticController.hapticsEnabled, Singleton2<OptionsManager>.Instance.Setting.Vibration), MessageBoxKind.Warning, -1L);
        });
    }
}
