/*
 * Defines the citizenship popup, a bottom popup whose only job is to pass each new
 * CitizenshipChangeViewModel to its panel.
 */
namespace RALVEREL.CyveRel.Citizenship
{
    using Loxodon.Framework.Binding.Builder;

    public class CitizenshipPopup : BottomPopup<CitizenshipChangeViewModel>
    {
        [UnityEngine.SerializeField]
        private CitizenshipPanel _panel;

        protected override void onChangeViewModel(CitizenshipChangeViewModel viewModel)
        {
            base.onChangeViewModel(viewModel);
            // The panel is rebound on every view model change, so it always reflects the current
            // model.
            this._panel.SetViewModel(viewModel);
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.GGPassCitizenship;
            }
        }
    }
}
