/*
 * View model for a CandidateGameData row with an observable selection flag, which Initialize seeds
 * from the model's IsSelect; changing IsSelect afterwards does not update the model here.
 */
using RALVEREL;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Services;

public class SelectableItemViewModel : ClubViewModel3<CandidateGameData>
{
    public SelectableItemViewModel(int index, IServiceContainer serviceContainer) : base(index, serviceContainer)
    {

    }

    public ObsProperty<bool> IsSelect = new ObsProperty<bool>(false);
    public override void Initialize(CandidateGameData model)
    {
        base.Initialize(model);
        IsSelect.Value = model.IsSelect;
    }
}
