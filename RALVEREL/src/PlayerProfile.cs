/// <summary>
/// Holds one player's number, id, nickname, country, avatar, membership, chip balance, label and
/// note flag. A temporary label override, where -1 means none, takes priority for display and is
/// dropped whenever the real label is set. Chip updates clamp negative amounts to zero.
/// </summary>
public class PlayerProfile
{
    private long _no;
    private PokerPackets.P_AVATAR _avatar;
    private string _avatarImageName;
    private int _labelNum;
    private bool _noteExists;
    private string _id = string.Empty;

    public long No
    {
        get { return _no; }
        set { _no = value; }
    }

    public string Id
    {
        get { return _id; }
        set { _id = value; }
    }

    public string NickName { get; set; } = string.Empty;

    public string CountryCode { get; set; } = string.Empty;

    public PokerPackets.P_AVATAR avatar
    {
        get { return _avatar; }
        set { _avatar = value; }
    }

    public string AvatarImageName
    {
        get { return _avatarImageName; }
        set { _avatarImageName = value; }
    }

    public TicketTier Membership { get; set; }

    public long Chip { get; set; }

    public int LabelNum
    {
        get { return _labelNum; }
        set
        {
            _labelNum = value;
            // Setting the real label discards any pending override, so DisplayLabelIndex falls
            // back to LabelNum.
            TempLabelNum = -1;
        }
    }

    public int TempLabelNum { get; set; } = -1;

    /// <summary>
    /// For example, LabelNum 3 with TempLabelNum 5 gives 5. After setting LabelNum to 4, the
    /// override resets to -1 and this gives 4.
    /// </summary>
    public int DisplayLabelIndex
    {
        get
        {
            if (TempLabelNum == -1)
                return LabelNum;
            return TempLabelNum;
        }
    }

    public bool NoteExists
    {
        get { return _noteExists; }
        set { _noteExists = value; }
    }

    /// <summary>
    /// AvatarImageName, LabelNum and NoteExists are not touched here and keep their previous
    /// values.
    /// </summary>
    public void Initialize(long no, string id, string nickName, string countryCode, PokerPackets.P_AVATAR avatarData, TicketTier membership, long chip)
    {
        No = no;
        Id = id;
        NickName = nickName;
        CountryCode = countryCode;
        avatar = avatarData;
        Membership = membership;
        Chip = chip;
    }

    public void AddChip(long amount)
    {
        // A negative amount becomes 0, so AddChip(-100) leaves the balance unchanged rather than
        // lowering it.
        if (amount < 0L)
            amount = 0L;
        Chip += amount;
    }

    public void SetChip(long amount)
    {
        // SetChip(-5) stores 0, so this never stores a negative balance.
        if (amount < 0L)
            amount = 0L;
        Chip = amount;
    }
}
