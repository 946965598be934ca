/// <summary>
/// Wraps a club member message as a selectable list entry. The constructor builds the chip view
/// model from Club before any data arrives. Initialize then fills the avatar and the chip value
/// from the message's member record. Selection is a single boolean, true by default, that the
/// IsSelect property and every Get/Read/Peek/Query/Set helper below reads or writes.
/// </summary>
public class ClubMemberItem : ClubViewModel3<ClubMemberMessage>
{
    private bool _isSelect = true;

    public bool IsSelect
    {
        get { return _isSelect; }
        set { Set(ref _isSelect, value); }
    }

    public readonly AvatarViewModel Avatar = new AvatarViewModel();

    public ClubMemberItem(int id, Loxodon.Framework.Services.IServiceContainer container) : base(id, container)
    {
        // Chip is created here, so it already exists before Initialize assigns its Value.
        Chip = new ClubChipViewModel(Club);
    }

    public override void Initialize(ClubMemberMessage model)
    {
        // The base initialization runs first, then model.Member is read; a null Member makes the
        // next line throw.
        base.Initialize(model);
        Avatar.SetData(model.Member.UserData);
        Chip.Value = model.Member.club_chip;
    }

    public bool GetSelection()
    {
        return _isSelect;
    }

    public bool ReadSelection()
    {
        return _isSelect;
    }

    public bool PeekSelection()
    {
        return _isSelect;
    }

    public bool QuerySelection()
    {
        return _isSelect;
    }

    public void SetSelectionDash(bool value)
    {
        // Each of these setters writes the same _isSelect field behind IsSelect; they differ only
        // in the name string handed to Set.
        Set(ref _isSelect, value, "-");
    }

    public void SetSelectionPlain(bool value)
    {
        Set(ref _isSelect, value, "");
    }

    public void SetSelectionD2(bool value)
    {
        Set(ref _isSelect, value, "D2");
    }

    public void SetSelectionV(bool value)
    {
        Set(ref _isSelect, value, "v");
    }

    public void SetSelectionFormatted(bool value)
    {
        Set(ref _isSelect, value, "+ {0}");
    }

    public void SetSelectionFlac(bool value)
    {
        Set(ref _isSelect, value, ".flac");
    }

    public void SetSelectionEmpty(bool value)
    {
        Set(ref _isSelect, value, "");
    }

    public void SetSelectionVm(bool value)
    {
        Set(ref _isSelect, value, "vm");
    }

    public ClubChipViewModel Chip;
}
