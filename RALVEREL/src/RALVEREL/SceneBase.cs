/*
 * Base class for scene scripts. Awake marks the subclass's scene type as current in SceneRouter,
 * and the later Start sends a scene-start analytics event for that type.
 */
using UnityEngine;

namespace RALVEREL
{
    public abstract class SceneBase : MonoBehaviour
    {
        protected abstract AppScene SceneType { get; }

        protected virtual void Start()
        {
            Singleton2<AnalyticsManager>.Instance.TrackEvent(new SceneMessage(SceneMessage.SceneAction.start, SceneType));
        }
        protected virtual void Awake()
        {
            SceneRouter.SetCurrentScene(SceneType);
        }
    }
}
