/// <summary>
/// Wraps a selectable club member for one list row, filling avatar, agent and chip sub-view-models
/// from the member data and exposing observable IsSelect and IsData flags. The Set... helpers write
/// the same two backing fields, each announcing the change under the name it passes, and the Get...
/// helpers read them back.
/// </summary>
public class ClubMemberSelectItem : ClubViewModel3<SelectableClubMember>
{
    private bool _isSelect;
    private bool _isData;

    public readonly AvatarViewModel Avatar = new AvatarViewModel();
    public readonly AgentViewModel Member = new AgentViewModel();
    public readonly ClubChipViewModel Chip;

    public ClubMemberSelectItem(int index, Loxodon.Framework.Services.IServiceContainer container)
        : base(index, container)
    {
        // Built here rather than at the field because it needs Club, which is available only after
        // the base constructor has run.
        Chip = new ClubChipViewModel(Club);
    }

    public bool IsSelect
    {
        get
        {
            return _isSelect;
        }

        set
        {
            // Set stores the value and raises a change notification named IsSelect, so bound views
            // refresh.
            Set(ref _isSelect, value, nameof(IsSelect));
        }
    }

    public bool IsData
    {
        get
        {
            return _isData;
        }
        set
        {
            Set(ref _isData, value, nameof(IsData));
        }
    }

    public void SetIsSelectLabel(bool value)
    {
        Set(ref _isSelect, value, "label_game_sd");
    }

    public void SetLogoutMessageFlag(bool value)
    {
        Set(ref _isSelect, value, "msg_cyverel_logout");
    }

    public void SetIsSelectState(bool value)
    {
        Set(ref _isSelect, value, "v");
    }

    public void SetIsSelectFlag(bool value)
    {
        Set(ref _isSelect, value, ".otf");
    }

    public void SetIsSelectValue(bool value)
    {
        Set(ref _isSelect, value, "v");
    }

    public void SetIsDataValue(bool value)
    {
        Set(ref _isData, value, ".oxps");
    }

    public void SetIsDataFlag(bool value)
    {
        Set(ref _isData, value, "#D5D7DB");
    }

    public bool GetIsDataFlag()
    {
        return _isData;
    }

    public bool GetIsSelectValue()
    {
        return _isSelect;
    }

    public bool GetIsDataValue()
    {
        return _isData;
    }

    public bool GetIsSelectFlag()
    {
        return _isSelect;
    }

    /// <summary>
    /// Fills avatar and chip from a selection packet and marks the row as holding data;
    /// BindSelection does exactly the same.
    /// </summary>
    public void BindAndMarkData(ClubPackets._s_club_member_sel member)
    {
        Avatar.SetData(member.UserData);
        Chip.Value = member.club_chip;
        IsData = true;
    }

    public void BindSelection(ClubPackets._s_club_member_sel member)
    {
        Avatar.SetData(member.UserData);
        Chip.Value = member.club_chip;
        IsData = true;
    }

    /// <summary>
    /// Clears the flag through SetIsDataFlag, so the change is announced under that method's name
    /// rather than as IsData.
    /// </summary>
    public void BindAndClearData(ClubPackets._s_club_member_sel member)
    {
        Avatar.SetData(member.UserData);
        Chip.Value = member.club_chip;
        SetIsDataFlag(false);
    }

    /// <summary>
    /// The base is initialized first, then the wrapped member's fields are copied into the
    /// sub-view-models.
    /// </summary>
    public override void Initialize(SelectableClubMember member)
    {
        base.Initialize(member);
        Avatar.SetData(member.Member.UserData);
        Member.Alias = member.Member.alias;
        Member.AgentName = member.Member.upline_agent_user_name;
        // IsAgent and IsSuperAgent come from one upline type value, so at most one of them is
        // true.
        Member.IsAgent = member.Member.upline_agent_ty == AgentLevel.agent;
        Member.IsSuperAgent = member.Member.upline_agent_ty == AgentLevel.super_agent;
        // The chip shows order_field_value here, whereas the Bind... methods use club_chip.
        Chip.Value = member.Member.order_field_value;
        IsSelect = member.IsSelect;
        IsData = true;
    }
}
