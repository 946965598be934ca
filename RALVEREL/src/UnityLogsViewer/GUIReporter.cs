namespace UnityLogsViewer
{
    /// <summary>
    /// The log viewer drawn with Unity's immediate-mode GUI, which draws the list straight from
    /// the log model; a selected log becomes the model's selected log for the detail view.
    /// </summary>
    public class GUIReporter : Reporter
    {
        protected override void OnLogSelected(int index)
        {
            _logModel.SelectedLog = _logModel.GetCurrentLog(index);
        }

        // The list is drawn from the model on each GUI pass, so a new log needs no more work.
        protected override void OnLogAdded(LogEntry log)
        {
        }
    }
}
