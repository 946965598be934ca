/*
 * View model for one club chat message; it shows a fixed sender label for system messages and the
 * message name otherwise, then highlights the item.
 */
using RALVEREL;

public class ClubChatItemViewModel : ClubViewModel3<ClubInfoMessage>
{
    public override void Initialize(ClubInfoMessage message)
    {
        base.Initialize(message);
        From.Value = message.ClubInfo.sender_ty == MessageSender.system ? "AlraNo" : message.ClubInfo.name;
        Highlight();
    }

    public ObsProperty<string> From = ObsProperty<string>.ImplicitFromValue(string.Empty);

    public ClubChatItemViewModel(int index, Loxodon.Framework.Services.IServiceContainer services) : base(index, services)
    {
    }
}
