/*
 * Decodes and encodes the payloads of several packet classes built on tortenia.pk_encoder: a
 * request holding a jewel amount, its response carrying an error code, a jewel decrease and two
 * time counts, and a command carrying a turn flag, a list of per-pot insurance records and a
 * timer. Each ReadContent pulls fields from a byte array in a fixed order, moving a shared offset
 * forward, and each WriteContent appends the same fields in the same order to an ArrayList, so the
 * two sides must be changed together. The comparison methods walk the fields in declaration order
 * and return at the first difference. What each returns for null, for a given difference and for
 * full agreement varies from method to method.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class PokerPackets3
{
	public partial class P_RIT_Buy_Add_Time_REQ : tortenia.pk_encoder
	{	
		/// <summary>
		/// Returns true for a null other, for a different curJewel and for an equal one, so the
		/// result is true for any argument.
		/// </summary>
		public bool MatchesJewelStrict(ref P_RIT_Buy_Add_Time_REQ other, bool deep = false)
        {
			if (other == null) return true;			
			if (curJewel != other.curJewel) return true;

			return true;
		}
		/// <summary>
		/// Follows the same three paths as MatchesJewelStrict, with the same true result on each.
		/// </summary>
		public bool MatchesJewel(ref  P_RIT_Buy_Add_Time_REQ other, bool deep = false)
        {
			if (other == null) return true;			
			if (curJewel != other.curJewel) return true;

			return true;
		}

		/// <summary>
		/// Reads curJewel as a long starting at iOffset. A false from read_long ends the parse
		/// before the length check.
		/// </summary>
		public override bool ReadContent(byte[] readbyte, ref int iOffset)
		{
			// read type result;
			if (!read_long(ref curJewel, readbyte, ref iOffset)) 
				return false;

			// Fails only when the offset has moved past the end of the buffer. For example, an
			// 8-byte buffer read up to offset 8 still passes because every byte was consumed
			// exactly.
			if (readbyte.Length < iOffset) return false;
			return true;
		}
	}
	
	[System.Serializable]
	public class P_RIT_Buy_Add_Time_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// The packet kind and the identifier passed to set are fixed here, not taken from the
		/// wire, because ReadContent fills only the four data fields.
		/// </summary>
		public P_RIT_Buy_Add_Time_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			set (RIT_Buy_Add_Time_RES);
		}
		
		/// <summary>
		/// Written through an int cast and read back with read_int, so its values travel as an int.
		/// </summary>
		public ErrorCode err_cd;
		public long decreaseJewel;
		public ushort addTimeCount;
		public ushort remainTimeCount;

		/// <summary>
		/// Returns true only for a null other, or when the first three fields agree and
		/// remainTimeCount differs. Example: remainTimeCount 3 against 4 with the rest equal gives
		/// true, while 3 against 3 gives false.
		/// </summary>
		public bool MatchesAddedTime(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return true;
			return false;
		}
		
		/// <summary>
		/// A null other, a differing err_cd, addTimeCount or remainTimeCount gives true. A
		/// differing decreaseJewel (with equal err_cd) or full agreement gives false.
		/// </summary>
		public bool MatchesErrorCode(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return true;
			return false;
		}
		
		/// <summary>
		/// A null other, a differing err_cd or decreaseJewel, or full agreement gives true. A
		/// difference first found in either time count gives false.
		/// </summary>
		public bool MatchesTimesAndJewel(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return true;
		}

		/// <summary>
		/// Returns false for a null other, or when err_cd agrees and decreaseJewel differs. Every
		/// other outcome, including full agreement, returns true.
		/// </summary>
		public bool MatchesErrorOnly(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// Returns false for a null other or when err_cd or decreaseJewel differ. Otherwise it
		/// returns true whether or not the two counts match.
		/// </summary>
		public bool MatchesAddedTimeOnly(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}
		
		/// <summary>
		/// True for a null other, a differing decreaseJewel or remainTimeCount, or full agreement.
		/// False when err_cd differs, or when addTimeCount is the first field to differ.
		/// </summary>
		public bool MatchesDecreasedJewel(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// False for a null other, or when decreaseJewel or addTimeCount is the first field to
		/// differ. True otherwise.
		/// </summary>
		public bool MatchesRemainingCount(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// Returns true only for a null other or a differing err_cd. Every later outcome, including
		/// full agreement, is false.
		/// </summary>
		public bool MatchesRemainingTime(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return false;
		}


		/// <summary>
		/// Returns true only when err_cd agrees and decreaseJewel differs. Null, other differences
		/// and full agreement give false.
		/// </summary>
		public bool MatchesErrorAndJewel(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return false;
		}

		/// <summary>
		/// Returns false for a null other, or when addTimeCount is the first field to differ. True
		/// otherwise.
		/// </summary>
		public bool MatchesRemainingCountOnly(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// Returns false only when err_cd differs. Null and every other outcome give true.
		/// </summary>
		public bool MatchesTimeCounts(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// Returns false only when err_cd or decreaseJewel differ. Null and everything else give
		/// true.
		/// </summary>
		public bool MatchesAddedCount(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return true;
			return true;
		}

		/// <summary>
		/// Requires all four fields to agree. For example, two responses that differ only in
		/// remainTimeCount (5 against 6) give false, and a null other also gives false.
		/// </summary>
		public bool IsEqualTo(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return false;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return true;
		}

		/// <summary>
		/// True for a null other or a difference in any of the first three fields. False when only
		/// remainTimeCount differs or when all four agree.
		/// </summary>
		public bool MatchesAllCounts(ref  P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return true;
			if (err_cd != other.err_cd) return true;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return true;
			if (remainTimeCount != other.remainTimeCount) return false;
			return false;
		}

		/// <summary>
		/// Produces the same outcome as MatchesErrorAndJewel for every input.
		/// </summary>
		public bool ComparesErrorAndJewel(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return false;
		}

		/// <summary>
		/// True when all four agree, or when err_cd agrees and decreaseJewel differs. False for
		/// null or any other first difference.
		/// </summary>
		public bool MatchesAllFields(ref P_RIT_Buy_Add_Time_RES other, bool deep = false)
        {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (decreaseJewel != other.decreaseJewel) return true;
			if (addTimeCount != other.addTimeCount) return false;
			if (remainTimeCount != other.remainTimeCount) return false;
			return true;
		}

		/// <summary>
		/// Reads err_cd, decreaseJewel, addTimeCount and remainTimeCount in that order, each read
		/// advancing iOffset. The first failed read returns false.
		/// </summary>
		public override bool ReadContent(byte[] readbyte, ref int iOffset)
		{
			// read type result;
			if (!read_int(ref err_cd, readbyte, ref iOffset)) 
				return false;
			if (!read_long(ref decreaseJewel, readbyte, ref iOffset)) 
				return false;
			if (!read_ushort(ref addTimeCount, readbyte, ref iOffset)) 
				return false;
			if (!read_ushort(ref remainTimeCount, readbyte, ref iOffset)) 
				return false;
			if (readbyte.Length < iOffset) return false;
			return true;
		}

		/// <summary>
		/// Appends the fields in the exact order ReadContent consumes them. Reordering either side
		/// shifts every later field on the other end.
		/// </summary>
		public override bool WriteContent(ArrayList sendlistbyte)
		{
			// write type result;
			if (!write_int(sendlistbyte, (int)err_cd)) 
				return false;
			if (!write_long(sendlistbyte, decreaseJewel)) 
				return false;
			if (!write_ushort(sendlistbyte, addTimeCount)) 
				return false;
			if (!write_ushort(sendlistbyte, remainTimeCount)) 
				return false;
			return true;
		}
	}
	[System.Serializable]
	public class P_AII_Propose_CMD : tortenia.pk_encoder
	{
		/// <summary>
		/// Creates insurDataList and timer up front, because ReadContent and WriteContent both use
		/// them without a null check.
		/// </summary>
		public P_AII_Propose_CMD()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			set (AII_Propose_CMD);
			insurDataList = new List <InsuranceData>();
			timer = new PokerPackets._s_timer();
		}
		
		public bool isTurnCard;
		public List<InsuranceData> insurDataList;
		public PokerPackets._s_timer timer;

		/// <summary>
		/// False for a null other or a differing isTurnCard. Once the flags agree, both timer
		/// outcomes return true.
		/// </summary>
		public bool MatchesTurnAndTimerFlag(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return true;
		}

		/// <summary>
		/// True only when isTurnCard agrees and the timers are not equivalent. Equivalent timers
		/// give false.
		/// </summary>
		public bool MatchesTurnState(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return false;
		}
		
		/// <summary>
		/// True for a null other or a differing isTurnCard. Otherwise false, whatever the timers
		/// hold.
		/// </summary>
		public bool MatchesTurnFlag(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return true;
			if (isTurnCard != other.isTurnCard) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return false;
		}

		/// <summary>
		/// False only when isTurnCard agrees and the timers are not equivalent.
		/// </summary>
		public bool ComparesTurnOrTimer(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return true;
			if (isTurnCard != other.isTurnCard) return true;
			if (timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return false;
		}

		/// <summary>
		/// True only when isTurnCard agrees and the timers are equivalent. insurDataList takes no
		/// part in the result.
		/// </summary>
		public bool IsSameProposal(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}

		/// <summary>
		/// Gives the same outcome as MatchesTurnFlag for every input.
		/// </summary>
		public bool MatchesTimerState(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return true;
			if (isTurnCard != other.isTurnCard) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return false;
		}
		
		/// <summary>
		/// Gives the same outcome as IsSameProposal for every input.
		/// </summary>
		public bool IsIdenticalProposal(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}

		/// <summary>
		/// Returns false only for a null other. Every comparison outcome gives true.
		/// </summary>
		public bool CompareTurnCardOrTimer(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return true;
		}

		/// <summary>
		/// True when isTurnCard differs or the timers are not equivalent. False for null or full
		/// agreement.
		/// </summary>
		public bool MatchesTurnAndTimer(ref P_AII_Propose_CMD other, bool deep = false)
        {
			if (other == null) return false;
			if (isTurnCard != other.isTurnCard) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return false;
		}
		
		/// <summary>
		/// Reads isTurnCard, then the record list, then the timer. The timer parses its own bytes
		/// from the same advancing offset.
		/// </summary>
		public override bool ReadContent(byte[] readbyte, ref int iOffset)
		{
			// read type result;
			if (!read_bool(ref isTurnCard, readbyte, ref iOffset)) 
				return false;
			if (!read_list<InsuranceData>(ref insurDataList, readbyte, ref iOffset)) 
				return false;
			if (!timer.ReadContent(readbyte, ref iOffset)) 
				return false;
			if (readbyte.Length < iOffset) return false;
			return true;
		}

		/// <summary>
		/// Write order mirrors ReadContent: flag, record list, timer.
		/// </summary>
		public override bool WriteContent(ArrayList sendlistbyte)
		{
			// write type result;
			if (!write_bool(sendlistbyte, isTurnCard)) 
				return false;
			if (!write_list<InsuranceData>(sendlistbyte, insurDataList)) 
				return false;
			if (!timer.WriteContent(sendlistbyte)) 
				return false;
			return true;
		}
		
		/// <summary>
		/// Each record is encoded inside the command's list. Unlike the enclosing command, its
		/// constructor registers no identifier through set.
		/// </summary>
		[System.Serializable]
		public class InsuranceData : tortenia.pk_encoder
		{
			public InsuranceData()
			{
				_pk_type = tortenia._e_packet_type.Etc;
				outsLoseCardValList = new List <ushort>();
				outsChopCardValList = new List <ushort>();
			}
			
			public byte potIdx;
			public long potChip;
			public long collateral_chip;
			public long investmentChip;
			public ushort winProb10k;
			public bool is_auto_mandatory;
			public long mandatory_premium;
			public List<ushort> outsLoseCardValList;
			public List<ushort> outsChopCardValList; 

			/// <summary>
			/// Compares the seven scalar fields only. Two records that differ solely in their outs
			/// lists still compare as identical.
			/// </summary>
			public bool IsIdenticalInsurance(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return false;
				if (potIdx != other.potIdx) return false;
				if (potChip != other.potChip) return false;
				if (collateral_chip != other.collateral_chip) return false;
				if (investmentChip != other.investmentChip) return false;
				if (winProb10k != other.winProb10k) return false;
				if (is_auto_mandatory != other.is_auto_mandatory) return false;
				if (mandatory_premium != other.mandatory_premium) return false;
				return true;
			}

			/// <summary>
			/// True for a null other, or when investmentChip, winProb10k or is_auto_mandatory is
			/// the first field to differ. False for an earlier difference, a differing
			/// mandatory_premium, or full agreement.
			/// </summary>
			public bool MatchesInvestment(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return true;
				if (potIdx != other.potIdx) return false;
				if (potChip != other.potChip) return false;
				if (collateral_chip != other.collateral_chip) return false;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return true;
				if (is_auto_mandatory != other.is_auto_mandatory) return true;
				if (mandatory_premium != other.mandatory_premium) return false;
				return false;
			}

			/// <summary>
			/// Returns false only when potIdx differs. Null, any later difference and full
			/// agreement give true.
			/// </summary>
			public bool MatchesPotAndChips(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return true;
				if (potIdx != other.potIdx) return false;
				if (potChip != other.potChip) return true;
				if (collateral_chip != other.collateral_chip) return true;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return true;
				if (is_auto_mandatory != other.is_auto_mandatory) return true;
				if (mandatory_premium != other.mandatory_premium) return true;
				return true;
			}

			/// <summary>
			/// True on any difference among the seven scalar fields. False for null or full
			/// agreement.
			/// </summary>
			public bool MatchesAllInsurance(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return false;
				if (potIdx != other.potIdx) return true;
				if (potChip != other.potChip) return true;
				if (collateral_chip != other.collateral_chip) return true;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return true;
				if (is_auto_mandatory != other.is_auto_mandatory) return true;
				if (mandatory_premium != other.mandatory_premium) return true;
				return false;
			}

			/// <summary>
			/// True for a null other or a differing potIdx or potChip. Any later difference, or
			/// full agreement, gives false.
			/// </summary>
			public bool MatchesCollateral(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return true;
				if (potIdx != other.potIdx) return true;
				if (potChip != other.potChip) return true;
				if (collateral_chip != other.collateral_chip) return false;
				if (investmentChip != other.investmentChip) return false;
				if (winProb10k != other.winProb10k) return false;
				if (is_auto_mandatory != other.is_auto_mandatory) return false;
				if (mandatory_premium != other.mandatory_premium) return false;
				return false;
			}

			/// <summary>
			/// True when potIdx, investmentChip, winProb10k or is_auto_mandatory is the first field
			/// to differ. False for null, potChip, collateral_chip, mandatory_premium or full
			/// agreement.
			/// </summary>
			public bool MatchesWinProbability(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return false;
				if (potIdx != other.potIdx) return true;
				if (potChip != other.potChip) return false;
				if (collateral_chip != other.collateral_chip) return false;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return true;
				if (is_auto_mandatory != other.is_auto_mandatory) return true;
				if (mandatory_premium != other.mandatory_premium) return false;
				return false;
			}

			/// <summary>
			/// True when collateral_chip, investmentChip or winProb10k is the first field to
			/// differ, or when all agree. False for null or a first difference elsewhere.
			/// </summary>
			public bool MatchesInsuranceFlags(ref  InsuranceData other, bool deep = false)
            {
				if (other == null) return false;
				if (potIdx != other.potIdx) return false;
				if (potChip != other.potChip) return false;
				if (collateral_chip != other.collateral_chip) return true;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return true;
				if (is_auto_mandatory != other.is_auto_mandatory) return false;
				if (mandatory_premium != other.mandatory_premium) return false;
				return true;
			}

			/// <summary>
			/// True for null, a difference in any of the first four fields, or full agreement.
			/// False when the first difference is winProb10k, is_auto_mandatory or
			/// mandatory_premium.
			/// </summary>
			public bool MatchesPremiumOnly(ref InsuranceData other, bool deep = false)
            {
				if (other == null) return true;
				if (potIdx != other.potIdx) return true;
				if (potChip != other.potChip) return true;
				if (collateral_chip != other.collateral_chip) return true;
				if (investmentChip != other.investmentChip) return true;
				if (winProb10k != other.winProb10k) return false;
				if (is_auto_mandatory != other.is_auto_mandatory) return false;
				if (mandatory_premium != other.mandatory_premium) return false;
				return true;
			}

			/// <summary>
			/// Field order here defines the record layout: seven scalars, then the two ushort
			/// lists.
			/// </summary>
			public override bool ReadContent(byte[] readbyte, ref int iOffset)
			{
				// read type result;
				if (!read_byte(ref potIdx, readbyte, ref iOffset)) 
					return false;
				if (!read_long(ref potChip, readbyte, ref iOffset)) 
					return false;
				if (!read_long(ref collateral_chip, readbyte, ref iOffset)) 
					return false;
				if (!read_long(ref investmentChip, readbyte, ref iOffset)) 
					return false;
				if (!read_ushort(ref winProb10k, readbyte, ref iOffset)) 
					return false;
				if (!read_bool(ref is_auto_mandatory, readbyte, ref iOffset)) 
					return false;
				if (!read_long(ref mandatory_premium, readbyte, ref iOffset)) 
					return false;
				// The two lists are read back to back, so the first list's encoding must delimit
				// where the second begins.
				if (!read_ushorts(ref outsLoseCardValList, readbyte, ref iOffset)) 
					return false;
				if (!read_ushorts(ref outsChopCardValList, readbyte, ref iOffset)) 
					return false;
				if (readbyte.Length < iOffset) return false;
				return true;
			}

			/// <summary>
			/// Must stay in step with ReadContent field by field.
			/// </summary>
			public override bool WriteContent(ArrayList sendlistbyte)
			{
				// write type result;
				if (!write_byte(sendlistbyte, potIdx)) 
					return false;
				if (!write_long(sendlistbyte, potChip)) 
					return false;
				if (!write_long(sendlistbyte, collateral_chip)) 
					return false;
				if (!write_long(sendlistbyte, investmentChip)) 
					return false;
				if (!write_ushort(sendlistbyte, winProb10k)) 
					return false;
				if (!write_bool(sendlistbyte, is_auto_mandatory)) 
					return false;
				if (!write_long(sendlistbyte, mandatory_premium)) 
					return false;
				if (!write_ushorts(sendlistbyte, outsLoseCardValList)) 
					return false;
				if (!write_ushorts(sendlistbyte, outsChopCardValList)) 
					return false;
				return true;
			}
		}
	}
	
	[System.Serializable]
	public partial class P_AII_Propose_CMD_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// selectingSeatList is read but takes no part in any comparison below.
		/// </summary>
		public List<sbyte> selectingSeatList;
		/// <summary>
		/// ReadContent calls timer.ReadContent directly, so timer has to hold an instance before a
		/// read.
		/// </summary>
		public PokerPackets._s_timer timer;
		
		/// <summary>
		/// Reads the seat list, then the timer, from the same advancing offset.
		/// </summary>
		public override bool ReadContent(byte[] readbyte, ref int iOffset)
		{
			// read type result;
			if (!read_sbytes(ref selectingSeatList, readbyte, ref iOffset)) 
				return false;
			if (!timer.ReadContent(readbyte, ref iOffset)) 
				return false;
			if (readbyte.Length < iOffset) return false;
			return true;
		}

		/// <summary>
		/// True only when other is non-null and the timers are not equivalent.
		/// </summary>
		public bool MatchesTimerOnly(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return false;
		}
		
		/// <summary>
		/// False only when the timers are not equivalent. A null other gives true.
		/// </summary>
		public bool MatchesTimerState(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}

		/// <summary>
		/// Same outcome as MatchesTimerState for every input.
		/// </summary>
		public bool IsTimerEqual(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}
		
		/// <summary>
		/// Same outcome as MatchesTimerOnly for every input.
		/// </summary>
		public bool MatchesTimerFlag(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return false;
		}

		/// <summary>
		/// Returns false only for a null other.
		/// </summary>
		public bool ComparesTimerLoosely(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return false;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return true;
			return true;
		}

		/// <summary>
		/// Same outcome as MatchesTimerState for every input.
		/// </summary>
		public bool IsSameTimerInfo(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}

		/// <summary>
		/// Returns true only for a null other. Both timer outcomes give false.
		/// </summary>
		public bool MatchesTimerNegated(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return false;
		}

		/// <summary>
		/// Same outcome as MatchesTimerState for every input.
		/// </summary>
		public bool MatchesTimerSnapshot(ref P_AII_Propose_CMD_INFO other, bool deep = false)
        {
			if (other == null) return true;
			if (!timer.IsEquivalentTo(ref other.timer, deep)) return false;
			return true;
		}
	}
}
