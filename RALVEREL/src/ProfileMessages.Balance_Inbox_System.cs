/*
 * Defines the packets for currency balances and the system inbox. Each is a pk_encoder with a few
 * public fields. Each constructor tags its packet as Req, Res or Info and hands the message id to
 * set, and it creates list fields empty. WriteContent appends the fields to an ArrayList in a
 * fixed order, and ReadContent reads them back from a byte array in that same order through the
 * shared nSeek cursor, so the two must stay in step. The comparison methods look at scalar fields
 * or the nested balance entry, and list fields take part in none of them.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using tortenia;


public partial class ProfileMessages
{
	#region P_GS_Info_Before_RES

	public partial class P_GS_Info_Before_RES : pk_encoder
	{
		public bool IsSameAs(ref P_GS_Info_Before_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(err_cd == rhs.err_cd)) return true;
			if (!(club_no == rhs.club_no)) return false;
			if (!(tour_no == rhs.tour_no)) return true;
			if (!(table_no == rhs.table_no)) return true;
			if (!(private_yn == rhs.private_yn)) return false;
			return false;
		}

		public bool IsNotSameAs(ref P_GS_Info_Before_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return true;
			if (club_no != rhs.club_no) return false;
			if (tour_no != rhs.tour_no) return true;
			if (table_no != rhs.table_no) return true;
			if (private_yn != rhs.private_yn) return false;
			return false;
		}

	}

	#endregion



	#region P_Get_Balance_REQ

	/// <summary>
	/// Request whose whole body is one currency-flags value.
	/// </summary>
	[System.Serializable]
	public class P_Get_Balance_REQ : pk_encoder
	{
		/// <summary>
		/// Travels as a uint: WriteContent casts it to uint and ReadContent fills it with
		/// read_uint, so the flag bits must fit in that width.
		/// </summary>
		public CurrencyFlags req_currency_bits;

		#region 비교 연산자 오버로드

		public bool IsChangedFrom(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return false;
		}

		/// <summary>
		/// Reads the single uint at nSeek and advances the cursor for the caller, so nSeek after
		/// the call points just past this packet's body.
		/// </summary>
		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			//@@@@ 기본형 @@@@
			if (!read_uint(ref req_currency_bits, arrByte, ref nSeek)) return false;

			// Accepts a cursor that ends exactly at the end of the array or before it. For a
			// 10-byte array, nSeek of 10 passes and 11 fails, so trailing bytes after the body are
			// not treated as an error.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		public bool IsUnchangedFrom(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return true;
			return false;
		}

		public bool MatchesFields(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (req_currency_bits != rhs.req_currency_bits) return true;
			return true;
		}

		public bool IsSameAs(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return true;
		}

		public bool DiffersInFields(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return true;
		}

		public bool IsEquivalentTo(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return false;
		}

		public bool CompareWith(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (req_currency_bits != rhs.req_currency_bits) return true;
			return true;
		}


		#endregion

		//보낼 패킷 타입 & 메세지 타입 설정 (/////////////////// 필수!!)
		public P_Get_Balance_REQ()
		{
			// The packet kind is assigned before set receives the message id, the same two steps
			// every constructor in this file takes.
			_pk_type = _e_packet_type.Req;
			//@@@@ 패킷 타입 설정 @@@@
			set(Get_Balance_REQ);
		}

		public bool IsNotSameAs(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (req_currency_bits != rhs.req_currency_bits) return true;
			return true;
		}

		public bool IsOrderedBefore(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(req_currency_bits == rhs.req_currency_bits)) return true;
			return false;
		}

		/// <summary>
		/// Writes exactly one value, which ReadContent reads back, so adding a field here means
		/// adding the matching read at the same position there.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 기본형 @@@@
			if (!write_uint(sendList, (uint)req_currency_bits)) return false;

			return true;
		}

		/// <summary>
		/// Returns true for a null rhs or for differing currency bits, and false only when both
		/// hold the same bits.
		/// </summary>
		public bool IsFieldDifferent(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (req_currency_bits != rhs.req_currency_bits) return true;
			return false;
		}

		public bool IsAlwaysDifferent(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return false;
		}

		public bool IsOrderedAfter(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (req_currency_bits != rhs.req_currency_bits) return false;
			return true;
		}

		/// <summary>
		/// A null rhs counts as not identical, and otherwise the result is plain equality of
		/// req_currency_bits.
		/// </summary>
		public bool IsIdenticalTo(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (req_currency_bits != rhs.req_currency_bits) return false;
			return true;
		}

		public bool IsFieldEqual(ref P_Get_Balance_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return true;
			return true;
		}
	}

	#endregion

	#region P_Get_Balance_RES

	/// <summary>
	/// Response carrying an error code, currency flags and a list of _s_balance entries.
	/// </summary>
	[System.Serializable]
	public class P_Get_Balance_RES : pk_encoder
	{
		/// <summary>
		/// Sent as an int through a cast and read back with read_int, so the enum's numeric value
		/// is what crosses the wire.
		/// </summary>
		public ErrorCode2 err_cd;
		public CurrencyFlags req_currency_bits;

		/// <summary>
		/// Created empty by the constructor and passed by ref to read_list when reading. No
		/// comparison method here looks at it.
		/// </summary>
		public List<ClubPackets._s_balance> datas;

		#region 비교 연산자 오버로드

		/// <summary>
		/// True when err_cd or req_currency_bits differ, false for a null rhs or when both match.
		/// Two responses whose balance lists differ but whose header fields match therefore count
		/// as unchanged.
		/// </summary>
		public bool IsChangedFrom(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (!(err_cd == rhs.err_cd)) return true;
			if (!(req_currency_bits == rhs.req_currency_bits)) return true;

			return false;
		}

		public bool MatchesFields(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (err_cd != rhs.err_cd) return false;
			if (req_currency_bits != rhs.req_currency_bits) return true;
			return false;
		}

		#endregion

		//보낼 패킷 타입 & 메세지 타입 설정
		public P_Get_Balance_RES()
		{
			// Marks this packet as a response before set receives the Get_Balance_RES message id.
			_pk_type = _e_packet_type.Res;
			//@@@@ 패킷 타입 설정 @@@@
			set(Get_Balance_RES);

			// Starting with an empty list lets a locally built response be filled with Add and
			// written without further setup.
			datas = new List<ClubPackets._s_balance>();
		}

		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 기본형 @@@@
			if (!write_int(sendList, (int)err_cd)) return false;

			// Wire order is err_cd as int, then req_currency_bits as uint, then the balance list.
			// ReadContent consumes them in exactly this order.
			if (!write_uint(sendList, (uint)req_currency_bits)) return false;

			//@@@@ 구조형 리스트 @@@@
			if (!write_list<ClubPackets._s_balance>(sendList, datas)) return false;

			return true;
		}

		/// <summary>
		/// Each read returns false on failure, which stops the method before any later field is
		/// read. A buffer that is too short therefore yields false instead of a partly filled list.
		/// </summary>
		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			//@@@@ 기본형 @@@@

			if (!read_int(ref err_cd, arrByte, ref nSeek)) return false;

			if (!read_uint(ref req_currency_bits, arrByte, ref nSeek)) return false;

			//@@@@ 구조형 리스트 @@@@
			if (!read_list<ClubPackets._s_balance>(ref datas	, arrByte, ref nSeek)) return false;

			// The cursor may land exactly on arrByte.Length when the body fills the buffer, and
			// only a position past the end is rejected.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		public bool IsOrderedBefore(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return true;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return true;
		}

		public bool IsAlwaysDifferent(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return true;
			if (!(req_currency_bits == rhs.req_currency_bits))return false;
			return false;
		}

		public bool DiffersInFields(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(err_cd == rhs.err_cd)) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return true;
		}

		/// <summary>
		/// A null rhs gives false. Otherwise both err_cd and req_currency_bits must match, and the
		/// datas list is not consulted.
		/// </summary>
		public bool IsIdenticalTo(ref P_Get_Balance_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return false;
			if (!(req_currency_bits == rhs.req_currency_bits)) return false;
			return true;
		}
	}

	#endregion



	#region P_Get_Balance_INFO

	/// <summary>
	/// Notification whose body is one _s_balance entry. Reading, writing and comparing are handed
	/// to that entry's own methods.
	/// </summary>
	[System.Serializable]
	public class P_Get_Balance_INFO : pk_encoder
	{
		/// <summary>
		/// Created by the constructor because ReadContent and WriteContent call methods on it
		/// directly, and a null entry would throw before any byte is handled.
		/// </summary>
		public ClubPackets._s_balance data;

		public P_Get_Balance_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(Get_Balance_INFO);
			data = new ClubPackets._s_balance();
		}
		


		#region 비교 연산자 오버로드

		/// <summary>
		/// After the null check, MatchesBalanceAll decides the result with is_remote passed
		/// straight through, so any difference in remote handling lives in the entry, not here.
		/// </summary>
		public bool IsIdenticalTo(ref P_Get_Balance_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (!data.MatchesBalanceAll(ref rhs.data, is_remote)) return false;
			
			return true;
		}

		public bool MatchesFields(ref P_Get_Balance_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (!data.DiffersBalanceValueOnly(ref rhs.data, is_remote)) return false;
			return false;
		}

		#endregion


		/// <summary>
		/// No header precedes the entry, so the packet body is exactly the _s_balance encoding.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 구조형 @@@@
			if (!data.WriteContent(sendList)) return false;

			return true;
		}

		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			//@@@@ 구조형 @@@@
			
			if (!data.ReadContent(arrByte, ref nSeek)) return false;

			// Same end check as the other readers, applied after the nested entry has advanced
			// nSeek by however much it consumed.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		public bool IsAlwaysDifferent(ref P_Get_Balance_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (data.DiffersBalanceCurrencyPair(ref rhs.data, is_remote)) return true;
			return true;
		}
	}

	#endregion

	#region P_Balance_Update_Event_INFO

	/// <summary>
	/// Notification carrying a list of ItemKind values followed by a club number.
	/// </summary>
	[System.Serializable]
	public class P_Balance_Update_Event_INFO : pk_encoder
	{
		/// <summary>
		/// Serialized through write_bytes and read_bytes rather than write_list, and left out of
		/// every comparison below.
		/// </summary>
		public List<ItemKind> updateCurrencyList;
		/// <summary>
		/// Written as an int after the ItemKind list, so a reader has to get past the list before
		/// it can reach the club number.
		/// </summary>
		public Int32 club_no;

		#region 비교 연산자 오버로드

		/// <summary>
		/// Only club_no is compared. Two events for the same club with different ItemKind lists are
		/// therefore identical here.
		/// </summary>
		public bool IsIdenticalTo(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (club_no != rhs.club_no) return false;
			return true;
		}

		public bool IsOrderedBefore(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (club_no != rhs.club_no) return true;
			return false;
		}

		public bool IsFieldEqual(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (club_no == rhs.club_no) return false;
			return false;
		}

		public bool IsOrderedAfter(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (club_no != rhs.club_no) return true;
			return false;
		}

		public bool IsFieldDifferent(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(club_no == rhs.club_no)) return false;
			return false;
		}

		/// <summary>
		/// True for a null rhs or a different club_no, and false only when both name the same club.
		/// </summary>
		public bool IsNotSameAs(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (club_no != rhs.club_no) return true;
			return false;
		}

		public bool IsEquivalentTo(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (club_no != rhs.club_no) return false;
			return true;
		}

		public bool DiffersInFields(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(club_no == rhs.club_no)) return false;
			return true;
		}

		public bool IsChangedFrom(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(club_no == rhs.club_no)) return true;
			return true;
		}

		#endregion

		//보낼 패킷 타입 & 메세지 타입 설정
		public P_Balance_Update_Event_INFO()
		{
			// Info is the packet kind, the same as the balance notification above.
			_pk_type = _e_packet_type.Info;
			//@@@@ 패킷 타입 설정 @@@@
			set(Balance_Update_Event_INFO);

			// Starts empty so an event can be filled and written without a separate allocation.
			updateCurrencyList = new List<ItemKind>();
		}

		public bool IsSameAs(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (club_no != rhs.club_no) return false;
			return false;
		}

		public bool MatchesFields(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(club_no == rhs.club_no)) return true;
			return true;
		}

		public bool IsUnchangedFrom(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (club_no != rhs.club_no) return false;
			return false;
		}

		public bool IsAlwaysDifferent(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(club_no == rhs.club_no)) return false;
			return true;
		}

		/// <summary>
		/// Body order is the ItemKind list, then club_no. Swapping these two lines would make
		/// ReadContent take list bytes as the club number.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			if (!write_bytes(sendList, updateCurrencyList)) return false;
			if (!write_int(sendList, club_no)) return false;

			return true;
		}

		/// <summary>
		/// The list is read first because its length is only known once read_bytes has processed
		/// it, and club_no follows at whatever offset that leaves in nSeek.
		/// </summary>
		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			if (!read_bytes(ref updateCurrencyList, arrByte, ref nSeek)) return false;
			if (!read_int(ref club_no, arrByte, ref nSeek)) return false;

			// Rejects only a cursor that has moved past the end of the array.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		public bool CompareWith(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (club_no != rhs.club_no) return false;
			return false;
		}

		public bool IsAlwaysSame(ref P_Balance_Update_Event_INFO rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(club_no == rhs.club_no)) return true;
			return true;
		}
	}

	#endregion
	
	#region P_Inbox_System_List_REQ

	/// <summary>
	/// Request for the system inbox list, carrying just a language code.
	/// </summary>
	[System.Serializable]
	public class P_Inbox_System_List_REQ : pk_encoder
	{
		/// <summary>
		/// Travels as a single byte: WriteContent casts it to byte and ReadContent fills it with
		/// read_byte.
		/// </summary>
		public LanguageCode lang;
		#region 비교 연산자 오버로드

		public bool DiffersInFields(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (lang != rhs.lang) return false;
			return true;
		}

		public bool MatchesFields(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(lang == rhs.lang)) return false;
			return true;
		}

		/// <summary>
		/// The one-byte body is the entire payload of this request.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 기본형 @@@@
			if (!write_byte(sendList, (byte)lang)) return false;

			return true;
		}

		public bool IsAlwaysSame(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(lang == rhs.lang)) return false;
			return false;
		}

		public bool IsAlwaysDifferent(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (lang != rhs.lang) return true;
			return false;
		}

		public bool IsSameAs(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(lang == rhs.lang)) return false;
			return true;
		}

		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			//@@@@ 기본형 @@@@
			if (!read_byte(ref lang, arrByte, ref nSeek)) return false;
			// Passes when the single byte was read and the cursor has not gone past the array's
			// end.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		public bool IsFieldEqual(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (!(lang == rhs.lang)) return false;
			return false;
		}
		//보낼 패킷 타입 & 메세지 타입 설정 (/////////////////// 필수!!)
		public P_Inbox_System_List_REQ()
		{
			// Marks the packet as a request before set receives the Inbox_System_List_REQ message
			// id.
			_pk_type = _e_packet_type.Req;
			//@@@@ 패킷 타입 설정 @@@@
			set(Inbox_System_List_REQ);
		}

		public bool IsNotSameAs(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(lang == rhs.lang)) return false;
			return true;
		}

		/// <summary>
		/// False for a null rhs, and true only when the two language codes differ.
		/// </summary>
		public bool IsChangedFrom(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (lang != rhs.lang) return true;
			return false;
		}

		public bool IsUnchangedFrom(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(lang == rhs.lang)) return true;
			return false;
		}

		public bool IsFieldDifferent(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(lang == rhs.lang)) return false;
			return true;
		}

		public bool IsOrderedAfter(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (lang != rhs.lang) return true;
			return false;
		}

		public bool CompareWith(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (lang != rhs.lang) return true;
			return false;
		}

		public bool IsEquivalentTo(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (lang != rhs.lang) return true;
			return false;
		}

		/// <summary>
		/// Requires a non-null rhs with the same language code, and nothing else is compared.
		/// </summary>
		public bool IsIdenticalTo(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (lang != rhs.lang) return false;
			return true;
		}

		public bool IsOrderedBefore(ref P_Inbox_System_List_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(lang == rhs.lang)) return true;
			return false;
		}

		#endregion
	}

	#endregion

	#region P_Inbox_System_List_RES

	/// <summary>
	/// Response carrying an error code, a club number and a list of P_Inbox_Sys_Info entries.
	/// </summary>
	[System.Serializable]
	public class P_Inbox_System_List_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		/// <summary>
		/// Created empty by the constructor and passed by ref to read_list. The comparisons skip it
		/// and look only at err_cd and club_no.
		/// </summary>
		public List<ClubPackets.P_Inbox_Sys_Info> datas;
		public Int32 club_no;

		#region 비교 연산자 오버로드

		public bool DiffersInFields(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (err_cd != rhs.err_cd) return true;
			if (club_no != rhs.club_no) return false;
			return false;
		}

		public bool IsOrderedBefore(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(err_cd == rhs.err_cd)) return true;
			if (!(club_no == rhs.club_no)) return false;
			return false;
		}

		public bool MatchesFields(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (err_cd != rhs.err_cd) return false;
			if (club_no != rhs.club_no) return true;
			return false;
		}

		public bool IsSameAs(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (err_cd != rhs.err_cd) return true;
			if (club_no == rhs.club_no) return true;
			return true;
		}

		public bool CompareWith(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return true;
			if (!(club_no == rhs.club_no)) return true;
			return true;
		}

		/// <summary>
		/// club_no is written between err_cd and the list, which is not the declaration order.
		/// ReadContent follows this write order, and the declaration order plays no part.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 기본형 @@@@
			if (!write_int(sendList, (int)err_cd)) return false;

			if (!write_int(sendList, club_no)) return false;

			//@@@@ 구조형 리스트 @@@@
			if (!write_list<ClubPackets.P_Inbox_Sys_Info>(sendList, datas)) return false;
			return true;
		}

		public override bool ReadContent(byte[] arrByte, ref int nSeek)
		{
			//@@@@ 기본형 @@@@
			if (!read_int(ref err_cd, arrByte, ref nSeek)) return false;
			// Must come right after err_cd and before the list, matching the three-step order
			// WriteContent uses.
			if (!read_int(ref club_no, arrByte, ref nSeek)) return false;
			//@@@@ 구조형 리스트 @@@@
			
			if (!read_list<ClubPackets.P_Inbox_Sys_Info>(ref datas, arrByte, ref nSeek)) return false;

			// Same end check as the other readers: a cursor equal to the array length is accepted.
			if (nSeek <= arrByte.Length) return true;

			return false;
		}

		//보낼 패킷 타입 & 메세지 타입 설정
		public P_Inbox_System_List_RES()
		{
			// Marks the packet as a response before set receives the Inbox_System_List_RES message
			// id.
			_pk_type = _e_packet_type.Res;
			//@@@@ 패킷 타입 설정 @@@@
			set(Inbox_System_List_RES);

			// An empty list gives a locally built response somewhere to Add entries before
			// writing.
			datas = new List<ClubPackets.P_Inbox_Sys_Info>();
		}

		public bool IsOrderedAfter(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (err_cd != rhs.err_cd) return true;
			if (club_no != rhs.club_no) return false;
			return true;
		}

		public bool IsFieldDifferent(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(err_cd == rhs.err_cd)) return false;
			if (!(club_no == rhs.club_no)) return false;
			return true;
		}

		/// <summary>
		/// False for a null rhs, true when either err_cd or club_no differs, and false when both
		/// match.
		/// </summary>
		public bool IsChangedFrom(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (!(err_cd == rhs.err_cd)) return true;
			if (club_no != rhs.club_no) return true;
			return false;
		}

		/// <summary>
		/// Identity here means a non-null rhs with equal err_cd and club_no, whatever the two inbox
		/// lists contain.
		/// </summary>
		public bool IsIdenticalTo(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return false;
			if (err_cd != rhs.err_cd) return false;
			if (club_no != rhs.club_no) return false;
			return true;
		}

		public bool IsFieldEqual(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (err_cd != rhs.err_cd) return true;
			if (club_no != rhs.club_no) return false;
			return false;
		}

		public bool IsUnchangedFrom(ref P_Inbox_System_List_RES rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (err_cd != rhs.err_cd) return true;
			if (club_no == rhs.club_no) return false;
			return false;
		}
		#endregion
	}

	#endregion

	#region P_Inbox_System_Detail_REQ

	[System.Serializable]
	public partial class P_Inbox_System_Detail_REQ : pk_encoder
	{
		/// <summary>
		/// Written first as an int, ahead of the one-byte language code.
		/// </summary>
		public Int32 inbox_seq;
		/// <summary>
		/// Unlike inbox_seq, this goes out as a single byte through a (byte) cast.
		/// </summary>
		public LanguageCode lang;

		#region 비교 연산자 오버로드

		public bool MatchesFields(ref P_Inbox_System_Detail_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return false;

			if (inbox_seq != rhs.inbox_seq) return true;
			if (lang != rhs.lang) return true;
			return false;
		}

		/// <summary>
		/// Sets no field values, so inbox_seq stays 0 and lang stays the enum's default until the
		/// caller assigns them.
		/// </summary>
		public P_Inbox_System_Detail_REQ()
		{
			_pk_type = _e_packet_type.Req;
			//@@@@ 패킷 타입 설정 @@@@
			set(Inbox_System_Detail_REQ);
		}

		/// <summary>
		/// Body is an int followed by one byte, and a reader has to take them in that order to land
		/// on the right offsets.
		/// </summary>
		public override bool WriteContent(ArrayList sendList)
		{
			//@@@@ 기본형 @@@@
			if (!write_int(sendList, inbox_seq)) return false;
			if (!write_byte(sendList, (byte)lang)) return false;

			return true;
		}

		public bool IsChangedFrom(ref P_Inbox_System_Detail_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;

			if (!(inbox_seq == rhs.inbox_seq)) return false;
			if (lang != rhs.lang) return true;
			return false;
		}

		public bool DiffersInFields(ref P_Inbox_System_Detail_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (inbox_seq != rhs.inbox_seq) return false;
			if (!(lang == rhs.lang)) return true;
			return true;
		}

		public bool CompareWith(ref P_Inbox_System_Detail_REQ rhs, bool is_remote = false)
		{
			if (null == rhs) return true;
			if (!(inbox_seq == rhs.inbox_seq)) return true;
			if (!(lang == rhs.lang)) return false;
			return false;
		}

		#endregion

	}
	#endregion

}
