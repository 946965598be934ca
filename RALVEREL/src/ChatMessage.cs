/// <summary>
/// Holds one chat entry with its send status and index. It is built either from separate sender
/// fields or from a received chat data packet.
/// </summary>
public class ChatMessage
{
    public long user_no;
    public long send_idx;
    public SendStatus send_type;
    public sbyte seat_idx = -1;
    public PokerPackets.P_AVATAR avatar;
    public ChatItemKind type;
    public string nickname = "";
    public string msg = "";
    public long msg_time;
    public TicketTier membership;
    
    /// <summary>
    /// Builds a new avatar from the URL and uses the given kind as its Type. This constructor never
    /// assigns membership, so that field keeps its default.
    /// </summary>
    public ChatMessage(SendStatus sendType, long sendIdx,
	    ChatItemKind payloadType, sbyte seatIdx, long userNo, string nickName, string avatarUrl, AvatarKind userMembership,
	    string message, long sendtime)
    {
	    send_type = sendType;
	    send_idx = sendIdx;
	    type = payloadType;
	    seat_idx = seatIdx;
	    user_no = userNo;
	    nickname = nickName;
	    avatar = new PokerPackets.P_AVATAR()
	    {
		    url = avatarUrl,
		    Type = userMembership
	    };
	    msg = message;
	    msg_time = sendtime;
    }

    /// <summary>
    /// Takes every field, including avatar and membership, straight from the packet data.
    /// </summary>
    public ChatMessage(SendStatus sendType, long sendIdx, PokerMessages.P_Chat_Data d)
    {
	    send_type = sendType;
	    send_idx = sendIdx;
	    type = d.type;
	    seat_idx = d.seat_idx;
	    user_no = d.user_no;
	    nickname = d.nickname;
	    avatar = d.avatar;
	    membership = d.user_membership;
	    msg = d.msg;
	    msg_time = d.msg_time;
    }
}
