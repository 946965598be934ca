/*
 * Empty scroll panel; all its behaviour comes from PanelScrollBase over ScrollModel.
 */
namespace RALVEREL
{
    public class BBJSettingTopupHistoryPanel : PanelScrollBase<ScrollModel>
    {
    }
}
