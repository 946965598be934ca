// Stand-in for Unity uGUI (UnityEngine.EventSystems): the data handed to event handlers.
namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
        /// <summary>
        /// The argument is dropped; Unity keeps it for selectedObject and currentInputModule.
        /// </summary>
        public BaseEventData(EventSystem eventSystem)
        {
        }

        public bool used { get; private set; }

        public void Use()
        {
            used = true;
        }
    }

    public struct RaycastResult
    {
        public int displayIndex;
    }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton
        {
            Left = 0,
            Right = 1,
            Middle = 2
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem)
        {
        }

        public InputButton button { get; set; }
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
    }
}
