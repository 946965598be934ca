namespace RALVEREL
{
    /// <summary>
    /// Data context of the text popup that PopupManager3.ShowTextPopup opens.
    /// </summary>
    public class System_Notify_Message
    {
    }
}
