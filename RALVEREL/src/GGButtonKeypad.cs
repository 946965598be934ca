using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using UnityEngine.Events;

#if UNITY_EDITOR
using UnityEditor;
#endif


    [AddComponentMenu("UI/GGButtonKeypad")]
    public class GGButtonKeypad : Button
    {
        private Transform _click_img_tf;
        protected override void Awake()
        {
            base.Awake();
            _click_img_tf = transform.Find("Touch");
        }

        public override void OnPointerDown(PointerEventData eventData){
            base.OnPointerDown(eventData);
            if (!interactable)
                return;
            _click_img_tf?.gameObject.SetActive(true);
        }

        public override void OnPointerUp(PointerEventData eventData){
            base.OnPointerUp(eventData);
            if (!interactable)
                return;
            _click_img_tf?.gameObject.SetActive(false);
        }
    }
