/*
 * A view that adds nothing of its own to BaseView.
 */
namespace RALVEREL
{
	public class InGameFinalTableDummyPanel : BaseView
	{
	}
}
