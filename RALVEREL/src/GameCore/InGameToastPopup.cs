/*
 * Toast popup that shows the "message" text from its parameters, grows its info box vertically to
 * fit that text, and closes itself after three seconds. Awake records the box's designed size.
 * Every show resets the box to that size before measuring, so the box never grows across repeated
 * shows. Closing, whether manual or automatic, stops the pending timer first.
 */
using DG.Tweening;
using Loxodon.Framework.Services;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameToastPopup : BasePopupMonoBehaviour
    {
        [SerializeField] Text _info_text;
        [SerializeField] GameObject _info_obj;
        Vector2 _origin_info_size = Vector2.zero;
        public override PopupType2 PopupType => PopupType2.ToastPopup;

        public override bool ShowPopup()
        {
            // Zeroing both offsets stretches the popup to fill its parent's rect.
            transform.GetComponent<RectTransform>().offsetMax = new Vector2(0,0);
            transform.GetComponent<RectTransform>().offsetMin = new Vector2(0,0);
            FitInfoBox(_info_obj, _origin_info_size, _info_text);
            StartCoroutine(AutoClose());
            return true;
        }

        void FitInfoBox(GameObject target, Vector2 originSize, Text text)

        {
            // The box is reset before measuring so that growth from an earlier message is not
            // added twice.
            target.GetComponent<RectTransform>().sizeDelta = originSize;

            Vector2 textSize = new Vector2(text.GetComponent<RectTransform>().rect.width, text.GetComponent<RectTransform>().rect.height);

            text.text = _vParam.GetText("message");

            Vector2 preferredSize = new Vector2(text.preferredWidth, text.preferredHeight);

            // Only height is adapted and it never shrinks. For example, with a 400x100 box, a
            // 360x60 text rect and a preferred height of 90, heightDelta is -30 and the box
            // becomes 400x130.
            Vector2 fittedSize = new Vector2(textSize.x, textSize.y <= preferredSize.y ? preferredSize.y : textSize.y);
            float widthDelta = (textSize.x - fittedSize.x);
            float heightDelta = (textSize.y - fittedSize.y);
            target.GetComponent<RectTransform>().sizeDelta = new Vector2(target.GetComponent<RectTransform>().sizeDelta.x - widthDelta, target.GetComponent<RectTransform>().sizeDelta.y - heightDelta);

        }

        IEnumerator AutoClose()

        {
            yield return new WaitForSeconds(3);
            ClosePopup();
        }


        public override void OnClickClose() => ClosePopup();

        public override void ClosePopup(bool disposeEvent = false)
        {
            // Stops the AutoClose timer, so a manual close prevents a second close three seconds
            // later.
            StopAllCoroutines();
            base.ClosePopup(disposeEvent);
        }

        protected override void Awake()
        {
            base.Awake();
            _origin_info_size = _info_obj.GetComponent<RectTransform>().sizeDelta;
        }
    }
}
