/*
 * Observable model for one tournament prize entry, holding prize info from a club packet, a club
 * number, and a CountryGroup value stored as bounty.
 */
using Loxodon.Framework.Observables;
using Loxodon.Log;
using Newtonsoft.Json;
using System;
using System.Numerics;
using UnityEngine;
using Object = UnityEngine.Object;

//!===============================================================================================
public class TournamentPrizeEntry : ObservableModel
{
	public ClubPackets._s_prize_info info;
	public int clubNo;
	public CountryGroup bounty;
}
//!===============================================================================================
