/*
 * Holds network packet classes for the connection, login, logout and tour-list messages, each
 * extending tortenia.pk_encoder. Most classes set their packet kind (Req, Res or Info) and message
 * id in the constructor. WriteContent appends fields to an ArrayList, and ReadContent parses them
 * from a byte array through a shared cursor, nFromIndex, that each read advances. Reads go field
 * by field in a fixed order, stop at the first failed read and end by checking that the cursor has
 * not passed the buffer end. The other public methods compare an instance with another of its
 * class, handling a null argument before any field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ProfileMessages
{
	public partial class P_CONN_Login_V2_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Parses the login response in strict wire order. Each read advances nFromIndex, so
		/// inserting, removing or reordering a read shifts every later field. On the first failed
		/// read it returns false, and the fields after that one keep whatever values they held
		/// before.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			// The error code comes first on the wire, read as an int and converted to ErrorCode2.
			if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref code, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref popup1, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref popup2, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref ggpass_account_type, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref pre_vdb_user_key, szBuffer, ref nFromIndex))
			{
				return false;
			}
			// Unlike its neighbours, this field uses the wide-string reader, so the sender must
			// encode it the same way.
			if (!tortenia.pk_encoder.read_wstring(ref selectable_nicknames_json, szBuffer, ref nFromIndex))
			{
				return false;
			}
			// Enum fields read through read_byte take one byte each, whatever width the enum type
			// has.
			if (!tortenia.pk_encoder.read_byte<LoginKind>(ref login_ty, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<LoginProvider2>(ref login_acc_ty, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref login_id_relay, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref email, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref linked_email, szBuffer, ref nFromIndex))
			{
				return false;
			}
			// UserData parses its own fields from the same buffer and advances the same cursor, so
			// a failure inside it fails the whole packet.
			if (!UserData.ReadContent(szBuffer, ref nFromIndex))
			{
				return false;
			}
			// The balances arrive as a list whose elements are decoded by read_list as
			// ClubPackets._s_balance.
			if (!tortenia.pk_encoder.read_list<ClubPackets._s_balance>(ref balances, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref login_session_key, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref otp_login_session_key, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref auto_login_pw, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<LanguageCode>(ref lang, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref refer_friend_referer_uid, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref forced_update_app_version, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<ProductKind2>(ref membership_ty, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TicketTier>(ref membership, szBuffer, ref nFromIndex))
			{
				return false;
			}
			// Expiry is decoded by read_time, not by an integer reader, so its wire format is
			// whatever read_time expects.
			if (!tortenia.pk_encoder.read_time(ref membership_expire, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref membership_product_id, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref sbsc_purchased_token, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sbsc_auto_renew_cancel, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref brand_bundle_ver, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_enable_refer_friend_referee_reward, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int<int>(ref raf_reward_ticket_cnt, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref last_sbsc_purchase_key, szBuffer, ref nFromIndex))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref app_guard_client_unique_id, szBuffer, ref nFromIndex))
			{
				return false;
			}
			// Accepts the packet when the cursor is at or before the end. For a 40-byte buffer, a
			// cursor of 40 passes and 41 fails. Trailing unread bytes do not cause a failure.
			return szBuffer.Length >= nFromIndex;
		}
	}

	/// <summary>
	/// Info packet whose only payload is a single byte field.
	/// </summary>
	[System.Serializable]
	public class P_CONN_Login_Complete_INFO : tortenia.pk_encoder
	{
		public byte nothing;

		/// <summary>
		/// Returns true when other is null or its byte differs. It returns false only when both
		/// bytes match.
		/// </summary>
		public bool DiffersFromOther(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false in every case: null argument, differing bytes or equal bytes.
		/// </summary>
		public bool NeverEqualsOther(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True only when other is non-null and both bytes are equal. For example, 0 and 0 give
		/// true, and 0 and 1 give false.
		/// </summary>
		public bool IsEqualTo(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the single byte. A false result from write_byte is passed on to the caller.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_byte(packet, nothing))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The packet kind is set before base.set receives the message id. Nothing else is
		/// initialised because the byte field defaults to zero.
		/// </summary>
		public P_CONN_Login_Complete_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(CONN_Login_Complete_INFO);
		}

		/// <summary>
		/// Treats a null argument as a match. Otherwise it requires equal bytes.
		/// </summary>
		public bool IsEqualOrNull(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Consumes exactly one byte, then applies the usual end-of-buffer check.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_byte<byte>(ref nothing, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// True only for a null argument. A non-null argument gives false whether or not the bytes
		/// match.
		/// </summary>
		public bool NullOrNeverEqual(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same result as IsEqualTo: non-null with an equal byte.
		/// </summary>
		public bool IsSameValue(ref P_CONN_Login_Complete_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_CONN_Login_Lock_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Created empty by the constructor, so a fresh instance writes an empty list rather than
		/// passing null to write_list.
		/// </summary>
		public List<ClubPackets.P_CONN_LockList> datas;

		/// <summary>
		/// Checks only that other is non-null. The datas lists are never compared.
		/// </summary>
		public bool HasOther(ref P_CONN_Login_Lock_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for every argument, including null.
		/// </summary>
		public bool AlwaysTrue(ref P_CONN_Login_Lock_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same as HasOther: true exactly when other is non-null.
		/// </summary>
		public bool IsPresent(ref P_CONN_Login_Lock_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Serialises the whole list through write_list with the element type given explicitly.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_list<ClubPackets.P_CONN_LockList>(packet, datas))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The element type of read_list is inferred from datas, so changing the field's element
		/// type changes what is parsed.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_list(ref datas, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// Marks this as an Info packet and allocates the list that ReadContent and WriteContent
		/// work on.
		/// </summary>
		public P_CONN_Login_Lock_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(CONN_Login_Lock_INFO);
			datas = new List<ClubPackets.P_CONN_LockList>();
		}

		/// <summary>
		/// Another non-null check that ignores list contents.
		/// </summary>
		public bool IsProvided(ref P_CONN_Login_Lock_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_CONN_Logout_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Sole payload byte of the logout request.
		/// </summary>
		public byte nothing;

		/// <summary>
		/// Returns false for every input, including equal bytes.
		/// </summary>
		public bool NeverDiffers(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the single byte and checks the cursor against the buffer length.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_byte<byte>(ref nothing, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// Unconditionally true.
		/// </summary>
		public bool AlwaysTrue(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Appends the one byte and reports write_byte's result.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_byte(packet, nothing))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Unconditionally true, like AlwaysTrue.
		/// </summary>
		public bool AlwaysMatches(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null counts as a match. Otherwise the bytes must be equal.
		/// </summary>
		public bool IsSameOrNull(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for any non-null argument. The byte is not compared.
		/// </summary>
		public bool IsAlwaysSame(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for every argument.
		/// </summary>
		public bool AlwaysSameOrNull(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// A null argument gives false. Otherwise it is true only when the bytes differ, so 0
		/// against 1 gives true.
		/// </summary>
		public bool IsDifferent(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when other is non-null and holds the same byte.
		/// </summary>
		public bool IsEqualValue(ref P_CONN_Logout_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Request packets use the Req kind, unlike the Info classes here.
		/// </summary>
		public P_CONN_Logout_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(CONN_Logout_REQ);
		}
	}

	[System.Serializable]
	public class P_CONN_Logout_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code of the logout. On the wire it is carried as an int.
		/// </summary>
		public ErrorCode2 err_cd;

		/// <summary>
		/// True only when other is non-null and has the same code.
		/// </summary>
		public bool HasSameErrorCode(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Casts the enum to int so the bytes match what ReadContent's read_int&lt;ErrorCode2&gt;
		/// expects.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_int(packet, (int)err_cd))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true on every path, whatever the codes.
		/// </summary>
		public bool AlwaysSameCode(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent: one int converted back to ErrorCode2.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// True for any non-null argument. A differing code still yields true.
		/// </summary>
		public bool MatchesAnyCode(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Response packets take the Res kind.
		/// </summary>
		public P_CONN_Logout_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(CONN_Logout_RES);
		}

		/// <summary>
		/// Same check as HasSameErrorCode.
		/// </summary>
		public bool ErrorCodeEquals(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when other is null or its code differs. False only for a non-null argument with an
		/// equal code.
		/// </summary>
		public bool HasDifferentCode(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same check as ErrorCodeEquals.
		/// </summary>
		public bool ErrorCodeMatches(ref P_CONN_Logout_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_CONN_TourList_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Created empty in the constructor so that writing a fresh instance sends an empty list.
		/// </summary>
		public List<ClubPackets._s_tour_and_table_no> lists;

		/// <summary>
		/// True only when other is null. The lists are never compared.
		/// </summary>
		public bool IsNullOther(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// False for every argument.
		/// </summary>
		public bool NeverMatches(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True exactly when other is non-null.
		/// </summary>
		public bool IsProvided(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// False for every argument.
		/// </summary>
		public bool NeverSame(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True for every argument.
		/// </summary>
		public bool AlwaysTrueCheck(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Reads the list with its element type named explicitly, then checks the cursor.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_list<ClubPackets._s_tour_and_table_no>(ref lists, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// False for every argument.
		/// </summary>
		public bool NeverHolds(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True only for a null argument.
		/// </summary>
		public bool NullWithoutValue(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a null argument.
		/// </summary>
		public bool IsNullOrUnset(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when other is non-null.
		/// </summary>
		public bool IsPresentOther(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the Info kind and allocates the list.
		/// </summary>
		public P_CONN_TourList_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(CONN_TourList_INFO);
			lists = new List<ClubPackets._s_tour_and_table_no>();
		}

		/// <summary>
		/// True when other is non-null. Contents are not compared.
		/// </summary>
		public bool HasValue(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when other is non-null.
		/// </summary>
		public bool IsAvailable(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when other is non-null.
		/// </summary>
		public bool IsUsable(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the list through write_list and reports its result.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_list<ClubPackets._s_tour_and_table_no>(packet, lists))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// False for every argument.
		/// </summary>
		public bool NeverEqualsAny(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True when other is non-null.
		/// </summary>
		public bool IsAssigned(ref P_CONN_TourList_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}
	}

	[System.Serializable]
	public class P_CONN_Login_Update_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// Starts as an empty string rather than null because the constructor assigns it.
		/// </summary>
		public string onesignal_playerId;

		/// <summary>
		/// String != compares characters, not references, so separately built strings with equal
		/// text count as equal. A null field against an empty string counts as different.
		/// </summary>
		public bool IsDifferent(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a null argument.
		/// </summary>
		public bool NullOrNeverMatches(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// False on every path.
		/// </summary>
		public bool NeverMatchesNonNull(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// One string read, then the cursor check.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_string(ref onesignal_playerId, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// Writes the string field and reports write_string's result.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_string(packet, onesignal_playerId))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null argument or equal strings give true.
		/// </summary>
		public bool IsSameOrNull(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True on every path.
		/// </summary>
		public bool AlwaysMatchesNull(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// False on every path.
		/// </summary>
		public bool NeverMatchesValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True when other is null or the strings differ.
		/// </summary>
		public bool IsDifferentOrNull(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same rule as IsSameOrNull.
		/// </summary>
		public bool MatchesOrNull(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for any non-null argument, whether or not the strings match.
		/// </summary>
		public bool AlwaysMatchesValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null argument with equal text.
		/// </summary>
		public bool IsSameValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null argument gives false. Otherwise it is true only when the text differs.
		/// </summary>
		public bool IsDifferentValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only for a null argument.
		/// </summary>
		public bool NullOrNeverDiffers(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// False on every path.
		/// </summary>
		public bool NeverDiffersValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// True for any non-null argument.
		/// </summary>
		public bool AlwaysEqualsValue(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null argument or equal strings give true.
		/// </summary>
		public bool IsSameOrNullLoose(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for any non-null argument.
		/// </summary>
		public bool AlwaysHolds(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same rule as IsSameValue.
		/// </summary>
		public bool IsValueSame(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same rule as IsSameOrNull.
		/// </summary>
		public bool IsSameOrNullStrict(ref P_CONN_Login_Update_REQ other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (onesignal_playerId != other.onesignal_playerId)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the Req kind, then replaces the null default of the string field.
		/// </summary>
		public P_CONN_Login_Update_REQ()
		{
			_pk_type = tortenia._e_packet_type.Req;
			base.set(CONN_Login_Update_REQ);
			onesignal_playerId = "";
		}
	}

	[System.Serializable]
	public class P_CONN_Login_Update_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Result code, read and written as an int.
		/// </summary>
		public ErrorCode2 err_cd;

		/// <summary>
		/// Converts the int on the wire back to ErrorCode2.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// The cast to int keeps the wire form in step with ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_int(packet, (int)err_cd))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null argument with an equal code.
		/// </summary>
		public bool HasSameCode(ref P_CONN_Login_Update_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True for any non-null argument, whatever the codes.
		/// </summary>
		public bool AlwaysSameCode(ref P_CONN_Login_Update_RES other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Res kind with this class's message id.
		/// </summary>
		public P_CONN_Login_Update_RES()
		{
			_pk_type = tortenia._e_packet_type.Res;
			base.set(CONN_Login_Update_RES);
		}

		/// <summary>
		/// True for a null argument or a differing code.
		/// </summary>
		public bool HasDifferentCode(ref P_CONN_Login_Update_RES other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			return false;
		}
	}

	[System.Serializable]
	public class P_CONN_App_Guard_Start_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Sole payload byte of this Info packet.
		/// </summary>
		public byte nothing;

		/// <summary>
		/// True only when other is non-null and the bytes are equal.
		/// </summary>
		public bool IsEqualTo(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null argument gives false. Otherwise it is true only when the bytes differ.
		/// </summary>
		public bool IsDifferentFrom(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True on every path.
		/// </summary>
		public bool AlwaysSameOrNull(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Info kind with this class's message id. The byte keeps its default of zero.
		/// </summary>
		public P_CONN_App_Guard_Start_INFO()
		{
			_pk_type = tortenia._e_packet_type.Info;
			base.set(CONN_App_Guard_Start_INFO);
		}

		/// <summary>
		/// True for any non-null argument.
		/// </summary>
		public bool AlwaysSame(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same rule as IsDifferentFrom.
		/// </summary>
		public bool DiffersFromOther(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads one byte and checks the cursor.
		/// </summary>
		public override bool ReadContent(byte[] szBuffer, ref int nFromIndex)
		{
			if (!tortenia.pk_encoder.read_byte<byte>(ref nothing, szBuffer, ref nFromIndex))
			{
				return false;
			}
			return szBuffer.Length >= nFromIndex;
		}

		/// <summary>
		/// Writes the one byte and reports the result.
		/// </summary>
		public override bool WriteContent(ArrayList packet)
		{
			if (!tortenia.pk_encoder.write_byte(packet, nothing))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same rule as IsDifferentFrom.
		/// </summary>
		public bool DiffersFromValue(ref P_CONN_App_Guard_Start_INFO other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (nothing != other.nothing)
			{
				return true;
			}
			return false;
		}
	}

	[System.Serializable]
	public partial class P_Messenger_New_Chat_INFO : tortenia.pk_encoder
	{
		public long from_usn;

		public long RecipientUsn;
	}
}
