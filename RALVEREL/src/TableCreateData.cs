/// <summary>
/// What a table is created from: HoldemTableCreateData or SlotCasinoTableCreateData, told apart
/// by their runtime type.
/// </summary>
public abstract class TableCreateData
{
}
