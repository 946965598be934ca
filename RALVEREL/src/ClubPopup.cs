/*
 * Declares a PacketRouter subclass that adds nothing and only passes its command system and token
 * registry to the base constructor.
 */
using RALVEREL;

public class ClubPopup : PacketRouter
{
    public ClubPopup(CommandSystem commandSystem, RequestTokenRegistry tokenRegistry) : base(commandSystem, tokenRegistry)
    {
    }
}
