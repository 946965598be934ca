/*
 * Holds one serialized float setting, MaxMemorySize, defaulting to 46.
 */
using UnityEngine;

namespace UnityLogsViewer
{
    public class ReporterSetting : MonoBehaviour
    {
        public float	MaxMemorySize = 46f;
    }
}
