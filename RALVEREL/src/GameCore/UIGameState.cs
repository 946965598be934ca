/*
 * Shows a download status as a text label and an image gradient, both looked up from
 * PokerGameExtensions using the same flag.
 */
using TMPro;
using UnityEngine;
using MPUIKIT;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIGameState : MonoBehaviour
    {
        [SerializeField]
        private Text _text;
        [SerializeField]
        private MPImage _image;

        public void SetDisp(DownloadStatus flag)
        {
            _text.text = PokerGameExtensions.GetGameStatusLabel(flag);
            _image.GradientEffect = PokerGameExtensions.GetStatusGradient(flag);
        }
    }
}
