using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Toast that shows its "message" for three seconds. Messages added while it is open follow one
    /// after another, each for three seconds, and then it closes.
    /// </summary>
    public class ToastPopup : BasePopupMonoBehaviour
    {
        [SerializeField] private Text _messageText;

        private readonly Queue<string> _pending = new Queue<string>();

        public override PopupType2 PopupType => PopupType2.ToastPopup;

        public override bool ShowPopup()
        {
            _messageText.text = _vParam.GetText("message");
            StartCoroutine(ShowQueued());
            return true;
        }

        public void AddMessage(string message, MessageBoxKind toastType)
        {
            _pending.Enqueue(message);
        }

        private IEnumerator ShowQueued()
        {
            yield return new WaitForSeconds(3);
            while (_pending.Count > 0)
            {
                _messageText.text = _pending.Dequeue();
                yield return new WaitForSeconds(3);
            }
            ClosePopup();
        }

        public override void OnClickClose() => ClosePopup();

        public override void ClosePopup(bool disposeEvent = false)
        {
            StopAllCoroutines();
            base.ClosePopup(disposeEvent);
        }
    }
}
