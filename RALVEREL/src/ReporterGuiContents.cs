/// <summary>
/// Holds the icon-and-tooltip GUIContent for each button of the log viewer, built from a
/// ReporterGUIImages set. SetViewContents replaces every field with a new GUIContent whose text is
/// empty, so each button shows only its image and a hover tooltip. It must run before any field is
/// read, since the fields start null. Log and LogView share the log image and differ only in their
/// tooltip. Calling it again with other images rebuilds all fields.
/// </summary>
public class ReporterGuiContents
{
    public UnityEngine.GUIContent Clear;
    public UnityEngine.GUIContent LogView;
    public UnityEngine.GUIContent InfoView;
    public UnityEngine.GUIContent TestModeView;
    public UnityEngine.GUIContent ClearOnNewScene;
    public UnityEngine.GUIContent ShowChart;
    public UnityEngine.GUIContent ShowTime;
    public UnityEngine.GUIContent ShowScene;
    public UnityEngine.GUIContent User;
    public UnityEngine.GUIContent ShowMemory;
    public UnityEngine.GUIContent Software;
    public UnityEngine.GUIContent Date;
    public UnityEngine.GUIContent ShowFps;
    public UnityEngine.GUIContent SaveLogs;
    public UnityEngine.GUIContent Search;
    public UnityEngine.GUIContent Copy;
    public UnityEngine.GUIContent Close;
    public UnityEngine.GUIContent BuildFrom;
    public UnityEngine.GUIContent SystemInfo;
    public UnityEngine.GUIContent GraphicsInfo;
    public UnityEngine.GUIContent Back;
    public UnityEngine.GUIContent Log;
    public UnityEngine.GUIContent Warning;
    public UnityEngine.GUIContent Error;
    public void SetViewContents(UnityLogsViewer.ReporterGUIImages images)
    {
        LogView = new UnityEngine.GUIContent(string.Empty, images.logImage, "Logs via application");
        InfoView = new UnityEngine.GUIContent(string.Empty, images.infoImage, "Information about application");
        TestModeView = new UnityEngine.GUIContent(string.Empty, images.flaskImage, "Test Mode about application");
        Clear = new UnityEngine.GUIContent(string.Empty, images.clearImage, "Clear logs");
        ClearOnNewScene = new UnityEngine.GUIContent(string.Empty, images.clearOnNewSceneImage, "Clear logs on new scene loaded");
        ShowChart = new UnityEngine.GUIContent(string.Empty, images.chartImage, "Show Chart");
        ShowTime = new UnityEngine.GUIContent(string.Empty, images.showTimeImage, "Show Hide Time");
        ShowScene = new UnityEngine.GUIContent(string.Empty, images.showSceneImage, "Show Hide Scene");
        ShowMemory = new UnityEngine.GUIContent(string.Empty, images.showMemoryImage, "Show Hide Memory");
        Software = new UnityEngine.GUIContent(string.Empty, images.softwareImage, "Software");
        Date = new UnityEngine.GUIContent(string.Empty, images.dateImage, "Date");
        ShowFps = new UnityEngine.GUIContent(string.Empty, images.showFpsImage, "Show Hide fps");
        SaveLogs = new UnityEngine.GUIContent(string.Empty, images.saveLogsImage, "Save logs to device");
        Search = new UnityEngine.GUIContent(string.Empty, images.searchImage, "Search for logs");
        Copy = new UnityEngine.GUIContent(string.Empty, images.copyImage, "Copy log to clipboard");
        Close = new UnityEngine.GUIContent(string.Empty, images.closeImage, "Hide logs");
        User = new UnityEngine.GUIContent(string.Empty, images.userImage, "User");
        BuildFrom = new UnityEngine.GUIContent(string.Empty, images.buildFromImage, "Build From");
        SystemInfo = new UnityEngine.GUIContent(string.Empty, images.systemInfoImage, "System Info");
        GraphicsInfo = new UnityEngine.GUIContent(string.Empty, images.graphicsInfoImage, "Graphics Info");
        Back = new UnityEngine.GUIContent(string.Empty, images.backImage, "Back");
        Log = new UnityEngine.GUIContent(string.Empty, images.logImage, "show or hide logs");
        Warning = new UnityEngine.GUIContent(string.Empty, images.warningImage, "show or hide warnings");
        Error = new UnityEngine.GUIContent(string.Empty, images.errorImage, "show or hide errors");
    }
}
