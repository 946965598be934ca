// Stand-in for Unity uGUI (UnityEngine.EventSystems): BaseInput, the event system's input, which keeps where the IME candidate list goes.
namespace UnityEngine.EventSystems
{
    public class BaseInput : UIBehaviour
    {
        public Vector2 compositionCursorPos { get; set; }
    }
}
