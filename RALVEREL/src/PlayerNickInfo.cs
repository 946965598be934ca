/*
 * Holds a player's chosen nickname together with avatar and membership data in read-only fields
 * that only a constructor can set.
 */
using tortenia;

public class PlayerNickInfo : ObservableModel
{
    public readonly string nickName;
    public readonly string nickName_mig;
    public readonly int Option;
    
    public readonly string avatarUrl;
    public readonly AvatarKind avatarType;
    
    public readonly TicketTier membership;
            
    public PlayerNickInfo(NickSelectorPanel.SelectNickName p, string avatarUrl, AvatarKind avatarType, TicketTier membership)
    {
        nickName = p.NickName;
        nickName_mig = p.NickNameMig;
        Option = p.Op;
        this.avatarUrl = avatarUrl;
        this.avatarType = avatarType;
        this.membership = membership;
    }

    /// <summary>
    /// Leaves every field at its default: null strings and zero values for the option, avatar kind
    /// and tier.
    /// </summary>
    public PlayerNickInfo()
    {
    }
}
