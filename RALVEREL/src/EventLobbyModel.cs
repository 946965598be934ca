/*
 * Owns a chip view controller built from this model's Messenger and service container, and
 * disposes it together with the model.
 */
using Loxodon.Framework.Services;

public class EventLobbyModel : DisposableViewModel
	{
		public CasinoChipViewController Model { get; set; }
		protected override void OnInitialize(IServiceContainer container)
		{
			base.OnInitialize(container);
			this.Model = new CasinoChipViewController(this.Messenger, container);
		}
		protected override void OnDisposed()
		{
			// Model is assigned only in OnInitialize, so disposal expects initialization to have
			// run.
			this.Model.Dispose();
		}
	}
