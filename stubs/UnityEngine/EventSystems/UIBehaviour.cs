// Stand-in for Unity uGUI (UnityEngine.EventSystems): UIBehaviour, the base of every UI component.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Unity's UIBehaviour also has IsDestroyed; this stub does not.
    /// </summary>
    public abstract class UIBehaviour : MonoBehaviour
    {
        protected virtual void Awake()
        {
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void Start()
        {
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnRectTransformDimensionsChange()
        {
        }

        public virtual bool IsActive()
        {
            return isActiveAndEnabled;
        }
    }
}
