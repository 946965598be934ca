/*
 * Observable wrapper holding one bad-beat trigger, fixed at construction in RingGameInfo.
 */
using RALVEREL;
using Loxodon.Framework.Observables;

public class TriggerData : ObservableObject
{
	public readonly ClubPermissions.BlindStructure.BadBeatTrigger RingGameInfo;

	public TriggerData(ClubPermissions.BlindStructure.BadBeatTrigger ringGameInfo)
	{
		RingGameInfo = ringGameInfo;
	}
}
