/*
 * A scroll panel over ticket list controllers that takes its panel name from the Ticket panel
 * kind.
 */
namespace RALVEREL
{
	public class InBoxTicketPanel : PanelScrollBase<ClubTicketListController>
	{
		public override string PanelName => PanelRegistry.PanelKind.Ticket.ToString();

	}
}
