/*
 * Turns table creation data into a table view by its runtime type: hold'em data gives
 * HoldemTableViewModel, and slot casino data gives CasinoGameEntry. Hold'em is checked first.
 */
using RALVEREL;
public static class TableFactory
{
    public static IPooledTableView CreateTable(long tableUid, int gameId, int tableNo, TableCreateData createData)
    {
        {
            HoldemTableCreateData loli_data = createData as HoldemTableCreateData;

            if (loli_data != null)
            {
                return new HoldemTableViewModel(tableUid, gameId, tableNo, loli_data);
            }
        }
        {
            RALVEREL.SlotCasinoTableCreateData slot_data = createData as RALVEREL.SlotCasinoTableCreateData;

            if (slot_data != null)
            {
                return new CasinoGameEntry(tableUid, gameId, tableNo, slot_data);
            }
        }

        // Reached when createData is null or is neither of the two handled types.
        return null;
    }
}
