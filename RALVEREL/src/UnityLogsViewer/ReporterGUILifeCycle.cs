/*
 * Looks up the GUIReporter on the same GameObject in Awake; OnGUI is empty.
 */
using UnityEngine;

namespace UnityLogsViewer
{
public class ReporterGUILifeCycle: MonoBehaviour
{
    GUIReporter reporter;

    void OnGUI ()
    {
    }

    private void Awake()
    {
        reporter = gameObject.GetComponent<GUIReporter>();
    }
}
}
