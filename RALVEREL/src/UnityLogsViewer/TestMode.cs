/*
 * Holds inspector references to a content parent and to title, button and toggle prefabs, plus the
 * GUIReporter passed to SetReporter.
 */
using UnityEngine;

namespace UnityLogsViewer
{
    public class TestMode : MonoBehaviour
    {
        #region INSPECTOR

        [SerializeField]
        private Transform _content;
        [SerializeField]
        private GameObject _titlePrefab;
        [SerializeField]
        private GameObject _buttonPrefab;
        [SerializeField]
        private GameObject _togglePrefab;

        #endregion

        private GUIReporter _reporter;

        public void SetReporter(GUIReporter reporter)
        {
            _reporter = reporter;
        }
    }
}
