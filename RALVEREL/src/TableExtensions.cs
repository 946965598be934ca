/*
 * Static helpers for table sizes and seats. They map a player count to a size, a size to its seat
 * count and position group, rotate a seat index around the table, rank bets into win, loss or tie,
 * and find a table's popup controller from its id.
 */
using UnityEngine;
/// <summary>
/// Shifts the seat by the size's position group minus basePosition, adding seatCount to keep each
/// modulo non-negative; e.g. SixMax, base 4, seat 3: (2-4+6)%6=4, then (4+3+6)%6=1.
/// </summary>
public static class TableExtensions { public static int RotateSeatIndex(int seatIndex, TableSize tableSize, int basePosition) { int seatCount = GetSeatCount(tableSize); return ((GetPositionGroup(tableSize) - basePosition + seatCount) % seatCount + seatIndex + seatCount) % seatCount; } 
public static int GetPositionGroup(this TableSize tableSize) { switch (tableSize) { case TableSize.HeadsUp: return 0; case TableSize.ThreeMax: case TableSize.FourMax: return 1; case TableSize.FiveMax: case TableSize.SixMax: case TableSize.SevenMax: return 2; case TableSize.EightMax: case TableSize.FullRing: return 3; default: return 0; } }
public static int GetSeatCount(this TableSize tableSize) { switch (tableSize) { case TableSize.HeadsUp: return 2; case TableSize.ThreeMax: return 3; case TableSize.FourMax: return 4; case TableSize.FiveMax: return 5; case TableSize.SixMax: return 6; case TableSize.SevenMax: return 7; case TableSize.EightMax: return 8; case TableSize.FullRing: return 9; default: return 0; } }
/// <summary>
/// Sorts the list in place by amount and leaves lists under two entries untouched. If all amounts
/// are equal, everyone ties; if several bets share the top amount, they tie and the rest lose; a
/// single top bet wins and the rest lose. E.g. 5,9,9 gives Loss,Tie,Tie.
/// </summary>
public static void AssignResultTypes(this System.Collections.Generic.List<SeatBet> bets) { if (bets.Count < 2) return; int count = bets.Count; bets.Sort((x, y) => x.Amount.CompareTo(y.Amount)); ushort maxAmount = 0; int maxCount; for (int i = 0; i < count; i++) { if (bets[i].Amount > maxAmount) maxAmount = bets[i].Amount; } if (bets[0].Amount == bets[count - 1].Amount) { foreach (var bet in bets) bet.Type = GameResult.Tie; return; } maxCount = 0; for (int i = 0; i < count; i++) { if (bets[i].Amount == maxAmount) maxCount++; } if (maxCount > 1) { for (int i = 0; i < count; i++) bets[i].Type = bets[i].Amount == maxAmount ? GameResult.Tie : GameResult.Loss; return; }
for (int i = 0; i < count; i++) bets[i].Type = bets[i].Amount == maxAmount ? GameResult.Win : GameResult.Loss; }
/// <summary>
/// Counts of 2 or less, zero and negatives included, map to HeadsUp, and any count above 8 maps to
/// FullRing.
/// </summary>
public static TableSize ToTableSize(this int playerCount) { if (playerCount <= 2) return TableSize.HeadsUp; if (playerCount <= 3) return TableSize.ThreeMax; if (playerCount <= 4) return TableSize.FourMax; if (playerCount <= 5) return TableSize.FiveMax; if (playerCount <= 6) return TableSize.SixMax; if (playerCount <= 7) return TableSize.SevenMax; if (playerCount <= 8) return TableSize.EightMax; return TableSize.FullRing; }
public static RALVEREL.TablePopupController GetTablePopupById(long tableId) { HoldemTableViewModel viewModel = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(tableId); if (viewModel == null) return null; RALVEREL.HoldemGameTable table = viewModel.View; if (!UnityExtensions.IsValid(table)) { return null; } return table.GetTablePopupController(); } }
