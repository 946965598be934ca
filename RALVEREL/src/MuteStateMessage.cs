/// <summary>
/// Carries a mute flag that is set once, in the constructor.
/// </summary>
public class MuteStateMessage
{
  public readonly bool IsMute;
  public MuteStateMessage(bool isMute)
  {
    IsMute = isMute;
  }
}
