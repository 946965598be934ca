/*
 * Binds the ticket step's text, two toggled objects and two buttons to a TicketController view
 * model through the base panel's binding set, and exposes the step's tab and panel name.
 */
using Loxodon.Framework.Binding.Builder;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// Ticket step of the club ticket panel: pick a tournament, then confirm sending its ticket.
	/// </summary>
	public class CounterSendTicketPanel_Ticket : PanelBase<TicketController>, IUiPanel
	{
		[SerializeField] private UITab _tab;
        [SerializeField] Button _selectTournamentButton;
        [SerializeField] Button _confirmButton;

        [SerializeField] Text _tournamentText;

        [SerializeField] GameObjectWrapper _tournamentGo;
        [SerializeField] GameObjectWrapper _tournamentPlaceHolder;

		public UITab Tab => _tab;

        /// <summary>
        /// The name is the Ticket enum member's text, so it stays in step with
        /// ClubPanel2.PanelKind.
        /// </summary>
        public override string PanelName => ClubPanel2.PanelKind.Ticket.ToString();

        protected override void BindRowFields(BindingSet<ViewBase<TicketController>, TicketController> bindingSet)
        {
            base.BindRowFields(bindingSet);
            // With no tournament selected, the text shows an empty string instead of reading a
            // name from null.
            bindingSet.Bind(_tournamentText).For(v => v.text).ToExpression(vm => vm.SelectTournament.Value != null ? vm.SelectTournament.Value.name : string.Empty).OneWay();
            // The chosen tournament replaces the place holder once one is selected.
            bindingSet.Bind(_tournamentGo).For(v => v.Active).To(vm => vm.IsShowTournament).OneWay();
            // The placeholder takes the negated flag, so it is shown whenever the tournament
            // object is hidden.
            bindingSet.Bind(_tournamentPlaceHolder).For(v => v.Active).ToExpression(vm => !vm.IsShowTournament.Value).OneWay();
            bindingSet.Bind(_selectTournamentButton).For(v => v.onClick).To(vm => vm.SelectTournamentCommand);
            bindingSet.Bind(_confirmButton).For(v => v.onClick).To(vm => vm.ConfirmTicketCommand);
        }

        /// <summary>
        /// IUiPanel's gameObject is implemented explicitly and returns this component's own
        /// GameObject.
        /// </summary>
        UnityEngine.GameObject IUiPanel.gameObject => this.gameObject;
    }
}
