/*
 * Toggle that shows its target graphic's GameObject only while the toggle is off. Visibility is
 * synced on enable, after a pointer click, and on each value change through a listener added in
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ToggleEx : Toggle
    {
        protected override void OnEnable()
        {
            base.OnEnable();
            if (targetGraphic != null) {
                targetGraphic.gameObject.SetActive(!isOn);
            }
        }

        public override void OnPointerClick(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnPointerClick(eventData);
            if (targetGraphic != null)
                targetGraphic.gameObject.SetActive(!isOn);
        }
        
        protected override void Awake()
        {
            base.Awake();
            onValueChanged.AddListener(OnToggleValueChanged);
        }

        private void OnValueChangedEvent(bool value)
        {
            if (targetGraphic != null)
                targetGraphic.gameObject.SetActive(!value);
        }

        private void OnToggleValueChanged(bool value)
        {
            // Ignores the passed value and reads isOn, which already holds the new state when the
            // event fires.
            OnValueChangedEvent(isOn);
        }
    }
}
