/// <summary>
/// Plays each vibration setting's strength and duration as a constant vibration. It targets the
/// `GCIndex` of the table view model passed to the constructor.
/// </summary>
public class TableVibrator : IVibrationHandler {
    private HoldemTableViewModel _tableInfo;
    public void ApplyVibration(RALVEREL.Splash.VibrationSetting setting) {
        Singleton2<OptionsManager>.Instance.Vibration.PlayConstant(_tableInfo.GCIndex, setting.strength, setting.duration, 1f);
    }
    public TableVibrator(HoldemTableViewModel tableInfo) {
        _tableInfo = tableInfo;
    }
}
