/*
 * Scene component that holds the loading controller, two shared popups and three layer
 * GameObjects. It registers itself with PopupManager3 in Awake so the manager can reach them, and
 * its four lookup methods map a WindowLayer to a parent object in the same way.
 */
using UnityEngine;

namespace RALVEREL
{
    public class PopupViewHolder : MonoBehaviour
    {
        [SerializeField] public LoadingController LoadingController;
        [SerializeField] public Wide_Message_Popup WideNotice;
        [SerializeField] public NetworkWaitPopup NetworkWait;
        [SerializeField] private GameObject _bottomLayer;
        [SerializeField] private GameObject _middleLayer;
        [SerializeField] private GameObject _topLayer;


        private void Awake()
        {
            Singleton2<PopupManager3>.Instance.SetViewHolder(this);
        }

        public GameObject GetLayerObject(WindowLayer popupLayer)
        {
            // Bottom and TopMost pick their own layers, and every other WindowLayer value falls
            // back to the middle layer.
            return popupLayer switch
            {
                WindowLayer.Bottom => _bottomLayer,
                WindowLayer.TopMost => _topLayer,
                _ => _middleLayer,
            };
        }

        public GameObject GetLayerObjectForPopup(WindowLayer popupLayer)
        {
            return popupLayer switch
            {
                WindowLayer.Bottom => _bottomLayer,
                WindowLayer.TopMost => _topLayer,
                _ => _middleLayer,
            };
        }

        public GameObject GetLayerObjectForNotice(WindowLayer popupLayer)
        {
            return popupLayer switch
            {
                WindowLayer.Bottom => _bottomLayer,
                WindowLayer.TopMost => _topLayer,
                _ => _middleLayer,
            };
        }

        public GameObject GetParentObj(WindowLayer popupLayer)
        {
            return popupLayer switch
            {
                WindowLayer.Bottom => _bottomLayer,
                WindowLayer.TopMost => _topLayer,
                _ => _middleLayer,
            };
        }
    }
}
