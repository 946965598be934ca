/// <summary>
/// Reports each exception by passing it to Unity's `Debug.LogException`.
/// </summary>
public class ExceptionLogger : IErrorReporter {
    public void ReportError(System.Exception exception) {
        UnityEngine.Debug.LogException(exception);
    }
    public ExceptionLogger() {
    }
}
