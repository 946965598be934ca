/*
 * Opens the profile settings popup through PopupManager3's singleton each time the Button on the
 * same GameObject is clicked, with the listener added once in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace RALVEREL
{
    [RequireComponent(typeof(Button))]
    public class Lobby_Profile_Edit_Popup_Show_Button : MonoBehaviour
    {
        void Awake()
        {
            GetComponent<Button>().onClick.AddListener(() =>
            {
                Singleton2<PopupManager3>.Instance.ShowProfileSetting();
            });
        }
    }
}
