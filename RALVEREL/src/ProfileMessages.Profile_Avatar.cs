/*
 * Defines the wire messages for the profile avatar flow: a pre-change request and its result, an
 * NFT connect notice, an NFT disconnect request and result, and an NFT search request and result.
 * Each class derives from pk_encoder. Its constructor tags the packet kind and binds the message
 * id through set. WriteContent appends fields to an ArrayList, and ReadContent consumes the same
 * fields in the same order from a byte array, advancing a shared index. Both stop and return false
 * at the first field that fails, and IsExactlyEqual compares two instances field by field.
 */
using System;
using UnityEngine;
using tortenia;
public partial class ProfileMessages {
	public partial class P_Profile_Avatar_Change_Before_REQ : pk_encoder {

		/// <summary>
		/// Returns false for a null other, otherwise compares only the nothing field.
		/// </summary>
		public bool IsExactlyEqual(ref P_Profile_Avatar_Change_Before_REQ other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.nothing != other.nothing)
				return false;
			return true;
		}

        public P_Profile_Avatar_Change_Before_REQ() : base()
        {
			// Marks this as a request and binds it to the Profile_Avatar_Change_Before_REQ message
			// id.
			_pk_type = _e_packet_type.Req;
			this.set(ProfileMessages.Profile_Avatar_Change_Before_REQ);
        }

	}

	[Serializable]
	public class P_Profile_Avatar_Change_Before_RES : pk_encoder {
		/// <summary>
		/// Result code, carried on the wire as a plain int.
		/// </summary>
		public ErrorCode2 err_cd;

		public P_Profile_Avatar_Change_Before_RES() : base()
		{
			// The unqualified set argument resolves to the ProfileMessages id because this class
			// is nested in ProfileMessages.
			_pk_type = _e_packet_type.Res;
			set(Profile_Avatar_Change_Before_RES);
		}

		public override bool ReadContent(byte[] bytes, ref int index)
		{
			// read_int fills err_cd and moves index past it; a failure aborts the whole read.
			if (!read_int<ErrorCode2>(ref err_cd, bytes, ref index))
				return false;

			// Accepts only if reading did not run past the buffer end: with a 12-byte buffer, an
			// index ending at 12 or less passes, so trailing unread bytes are tolerated.
			if (bytes.Length >= index)
				return true;
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			// The enum is cast to int to match the read_int<ErrorCode2> used by ReadContent.
			if (!write_int(bytes, (int)err_cd))
				return false;
			return true;
		}

		public bool IsExactlyEqual(ref P_Profile_Avatar_Change_Before_RES other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.err_cd != other.err_cd)
				return false;
			return true;
		}

	}

	[Serializable]
	public class P_Profile_Avatar_Nft_Connect_INFO : pk_encoder {
		public ErrorCode2 err_cd;
		/// <summary>
		/// Read and written as a string directly after err_cd.
		/// </summary>
		public string cyverel_code;
		public string wallet_address;

		/// <summary>
		/// Reads err_cd, cyverel_code and wallet_address in this fixed order; WriteContent must
		/// emit the same order, or every later field would be read from the wrong offset.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int<ErrorCode2>(ref err_cd, bytes, ref index))
				return false;

			if (!read_string(ref cyverel_code, bytes, ref index))
				return false;

			if (!read_string(ref wallet_address, bytes, ref index))
				return false;

			if (bytes.Length >= index)
				return true;
			return false;
		}

		public bool IsExactlyEqual(ref P_Profile_Avatar_Nft_Connect_INFO other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.err_cd != other.err_cd)
				return false;
			if(this.cyverel_code != other.cyverel_code)
				return false;
			if(this.wallet_address != other.wallet_address)
				return false;
			return true;
		}

		public P_Profile_Avatar_Nft_Connect_INFO() : base()
		{
			// Tagged as Info rather than Req or Res. The strings start empty rather than null, so
			// a fresh packet has a value in every field.
			_pk_type = _e_packet_type.Info;
			this.set(ProfileMessages.Profile_Avatar_Nft_Connect_INFO);
			cyverel_code = "";
			wallet_address = "";
		}

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			if (!write_int(bytes, (int)err_cd))
				return false;

			if (!write_string(bytes, cyverel_code))
				return false;

			if (!write_string(bytes, wallet_address))
				return false;

			return true;
		}

	}

	[Serializable]
	public class P_Profile_Avatar_Nft_Disconnect_REQ : pk_encoder {
		/// <summary>
		/// The request's entire body is this one byte, moved with write_byte and read_byte.
		/// </summary>
		public byte nothing;

		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_byte<byte>(ref nothing, bytes, ref index))
				return false;

			if (bytes.Length >= index)
				return true;
			return false;
		}

		public bool IsExactlyEqual(ref P_Profile_Avatar_Nft_Disconnect_REQ other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.nothing != other.nothing)
				return false;
			return true;
		}

        public P_Profile_Avatar_Nft_Disconnect_REQ() : base()
        {
			_pk_type = _e_packet_type.Req;
			this.set(ProfileMessages.Profile_Avatar_Nft_Disconnect_REQ);
        }

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			if (!write_byte(bytes, nothing))
				return false;

			return true;
		}

	}

	[Serializable]
	public class P_Profile_Avatar_Nft_Disconnect_RES : pk_encoder {
		public ErrorCode2 err_cd;
		public string cyverel_code;
		/// <summary>
		/// Nested encoder whose bytes sit inline after cyverel_code.
		/// </summary>
		public PokerPackets2.P_AVATAR avatar;

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			if (!write_int(bytes, (int)err_cd))
				return false;

			if (!write_string(bytes, cyverel_code))
				return false;

			// Appends the avatar's own encoding to the same list; avatar must be non-null here.
			if (!avatar.WriteContent(bytes))
				return false;

			return true;
		}

		public P_Profile_Avatar_Nft_Disconnect_RES() : base()
		{
			_pk_type = _e_packet_type.Res;
			this.set(ProfileMessages.Profile_Avatar_Nft_Disconnect_RES);
			cyverel_code = "";
			// Created up front so reading, writing and comparing can call into the avatar
			// directly.
			avatar = new PokerPackets2.P_AVATAR();
		}

		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int<ErrorCode2>(ref err_cd, bytes, ref index))
				return false;

			if (!read_string(ref cyverel_code, bytes, ref index))
				return false;

			// The avatar reads from the shared index, so it starts exactly where cyverel_code
			// ended and leaves index after its own bytes for the final length check.
			if (!avatar.ReadContent(bytes, ref index))
				return false;

			if (bytes.Length >= index)
				return true;
			return false;
		}

		public bool IsExactlyEqual(ref P_Profile_Avatar_Nft_Disconnect_RES other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.err_cd != other.err_cd)
				return false;
			if(this.cyverel_code != other.cyverel_code)
				return false;
			// Only this comparison uses recursive, handing it on to the avatar's IsEquivalentTo.
			if(!this.avatar.IsEquivalentTo(ref other.avatar,recursive))
				return false;
			return true;
		}

	}

	[Serializable]
	public class P_Profile_Avatar_Nft_Search_REQ : pk_encoder {
		public string wallet_address;
		public string contract_address;
		public string token_id;

		/// <summary>
		/// Field order is wallet_address, contract_address, token_id, matching WriteContent below.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_string(ref wallet_address, bytes, ref index))
				return false;

			if (!read_string(ref contract_address, bytes, ref index))
				return false;

			if (!read_string(ref token_id, bytes, ref index))
				return false;

			if (bytes.Length >= index)
				return true;
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			if (!write_string(bytes, wallet_address))
				return false;

			if (!write_string(bytes, contract_address))
				return false;

			if (!write_string(bytes, token_id))
				return false;

			return true;
		}

		public P_Profile_Avatar_Nft_Search_REQ() : base()
		{
			_pk_type = _e_packet_type.Req;
			this.set(ProfileMessages.Profile_Avatar_Nft_Search_REQ);
			wallet_address = "";
			contract_address = "";
			token_id = "";
		}

		/// <summary>
		/// Returns false for a null other or the first differing string; all three must match.
		/// </summary>
		public bool IsExactlyEqual(ref P_Profile_Avatar_Nft_Search_REQ other, bool recursive=false) {
			if (other == null)
				return false;
			if(this.wallet_address != other.wallet_address)
				return false;
			if(this.contract_address != other.contract_address)
				return false;
			if(this.token_id != other.token_id)
				return false;
			return true;
		}

	}

	[Serializable]
	public partial class P_Profile_Avatar_Nft_Search_RES : pk_encoder {
		public ErrorCode2 err_cd;
		public string wallet_address;
		public string contract_address;
		public string token_id;
		public string img_url;

		/// <summary>
		/// Same order as WriteContent: err_cd, wallet_address, contract_address, token_id, img_url.
		/// </summary>
		public override bool ReadContent(byte[] bytes, ref int index)
		{
			if (!read_int<ErrorCode2>(ref err_cd, bytes, ref index))
				return false;

			if (!read_string(ref wallet_address, bytes, ref index))
				return false;

			if (!read_string(ref contract_address, bytes, ref index))
				return false;

			if (!read_string(ref token_id, bytes, ref index))
				return false;

			if (!read_string(ref img_url, bytes, ref index))
				return false;

			if (bytes.Length >= index)
				return true;
			return false;
		}

		public override bool WriteContent(System.Collections.ArrayList bytes)
		{
			if (!write_int(bytes, (int)err_cd))
				return false;

			if (!write_string(bytes, wallet_address))
				return false;

			if (!write_string(bytes, contract_address))
				return false;

			if (!write_string(bytes, token_id))
				return false;

			if (!write_string(bytes, img_url))
				return false;

			return true;
		}

		/// <summary>
		/// Besides the request's three strings, the response carries img_url, also initialized
		/// empty.
		/// </summary>
		public P_Profile_Avatar_Nft_Search_RES() : base()
		{
			_pk_type = _e_packet_type.Res;
			this.set(ProfileMessages.Profile_Avatar_Nft_Search_RES);
			wallet_address = "";
			contract_address = "";
			token_id = "";
			img_url = "";
		}

	}

}
