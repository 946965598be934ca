/*
 * Read-only model for one tournament table change: a table-change packet, club number, big blind
 * and a CountryGroup, all fixed at construction.
 */
using UnityEngine;

public class TournamentTableChange : ObservableModel {
    public readonly CountryGroup bounty;
    public readonly int clubNo;
    public readonly long BigBlind;
    public readonly ClubPackets.P_MTT_Table_Change tableData;
    public TournamentTableChange(CountryGroup bounty, int clubNo, long bigBlind, ClubPackets.P_MTT_Table_Change tableData) {
        this.bounty = bounty;
        this.clubNo = clubNo;
        this.BigBlind = bigBlind;
        this.tableData = tableData;
    }

    /// <summary>
    /// Leaves every field at its default value.
    /// </summary>
    public TournamentTableChange() {
    }
}
