/*
 * Declares request and response packets for profile and KYC messages, nested in ProfileMessages.
 * Each class derives from pk_encoder: WriteContent appends its fields to an ArrayList buffer in a
 * fixed order, and ReadContent reads the same fields back in the same order from a byte array,
 * moving a shared offset forward. Any helper that returns false makes the whole call return false
 * at once. Constructors mark a packet as Req or Res and pass its message id to set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;
using UnityEngine;
using UnityEngine.Events;

public partial class ProfileMessages
{
	//	시스템 - 블록
public partial class P_SYS_Block_INFO : pk_encoder {
/// <summary>
/// The block packet carries one bool field, nothing, and declares no constructor here. ReadContent
/// ends with data.Length &gt;= offset, so it succeeds only when the reads have not moved past the
/// end of the data.
/// </summary>
public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_bool(buffer, nothing)) return false;return true;}public override bool ReadContent(byte[] data, ref int offset){if (!read_bool(ref nothing, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}}

	//	프로필 - 닉네임 변경시 변경 가능 여부 체크 및 정보 조회
[Serializable]
public class P_Profile_Change_Before_REQ : pk_encoder {
/// <summary>
/// Placeholder byte, so the request still has a one-byte body.
/// </summary>
public byte nothing; /* 없음 */
/// <summary>
/// Write and read handle the same single byte, so both sides must agree that the body is exactly
/// this field.
/// </summary>
public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_byte(buffer, nothing)) return false;return true;}public P_Profile_Change_Before_REQ() {_pk_type = _e_packet_type.Req;set(ProfileMessages.Profile_Change_Before_REQ);}public override bool ReadContent(byte[] data, ref int offset){if (!read_byte(ref nothing, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}}

	//	프로필 - 닉네임 변경시 변경 가능 여부 체크 및 정보 조회
[Serializable]
public class P_Profile_Change_Before_RES : pk_encoder {
public ErrorCode2 err_cd; /* 에러 코드 */
public ReviewStatus kyc_state; /* KYC 상태 값 */
/// <summary>
/// Sent with write_time and read with read_time, not as a plain integer.
/// </summary>
public Int64 update_dt;/*업데이트 날짜 정보*/
public bool free_of_nickname_chage; /* 무료 변경 여부 */
public string nft_wallet_address; /* 지갑 주소 */
public string email; /* 이메일 */
/// <summary>
/// The constructor sets this to an empty list, so the field is non-null until ReadContent assigns
/// it.
/// </summary>
public List<ClubPackets.P_SNS_Account> sns_account_list; /* SNS 인증 상태 정보 리스트 */
/// <summary>
/// The wire order is err_cd as Int32, kyc_state cast to a byte, update_dt, the bool, wallet
/// address, email, then the SNS list, and ReadContent must keep that order. If reading stops early,
/// for example at email, the fields already read keep their new values, while the later fields keep
/// what the constructor set, such as an empty list.
/// </summary>
public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_int(buffer, (Int32)(err_cd))) return false;if (!write_byte(buffer, (byte)kyc_state)) return false;if (!write_time(buffer, update_dt)) return false;if (!write_bool(buffer, free_of_nickname_chage)) return false;if (!write_string(buffer, nft_wallet_address)) return false;if (!write_string(buffer, email)) return false;if (!write_list<ClubPackets.P_SNS_Account>(buffer, sns_account_list)) return false;return true;}public override bool ReadContent(byte[] data, ref int offset){if (!read_int(ref err_cd, data, ref offset)) return false;if (!read_byte(ref kyc_state, data, ref offset)) return false;if (!read_time(ref update_dt, data, ref offset)) return false;if (!read_bool(ref free_of_nickname_chage, data, ref offset)) return false;if (!read_string(ref nft_wallet_address, data, ref offset)) return false;if (!read_string(ref email, data, ref offset)) return false;if (!read_list<ClubPackets.P_SNS_Account>(ref sns_account_list, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}public P_Profile_Change_Before_RES() {_pk_type = _e_packet_type.Res;set(ProfileMessages.Profile_Change_Before_RES);nft_wallet_address = ""; email = ""; sns_account_list = new List<ClubPackets.P_SNS_Account>();}}

	//	프로필 - KYC 실명 인증 가져오기
[Serializable]
public class P_Profile_KYC_Get_REQ : pk_encoder {
public byte nothing; /* 없음 */
public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_byte(buffer, nothing)) return false;return true;}public P_Profile_KYC_Get_REQ() {_pk_type = _e_packet_type.Req;set(ProfileMessages.Profile_KYC_Get_REQ);}public override bool ReadContent(byte[] data, ref int offset){if (!read_byte(ref nothing, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}}

	//	프로필 - KYC 실명 인증 가져오기
[Serializable]
public class P_Profile_KYC_Get_RES : pk_encoder {
public ErrorCode2 err_cd; /* 에러 코드 */
public string real_name; /* 실제 이름 */
public string country_code; /* 국가 코드 */
public string address_1; /* 주소 - 지역 */
public string address_2; /* 주소 - 상세 */
public string birthday; /* 생년월일 */
/// <summary>
/// real_name and both address fields use the wstring helpers, while country_code and birthday use
/// the plain string helpers. Changing the helper on one side only would shift the offset for every
/// field after it.
/// </summary>
public P_Profile_KYC_Get_RES() {_pk_type = _e_packet_type.Res;set(ProfileMessages.Profile_KYC_Get_RES);real_name = ""; country_code = ""; address_1 = ""; address_2 = ""; birthday = "";}public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_int(buffer, (Int32)(err_cd))) return false;if (!write_wstring(buffer, real_name)) return false;if (!write_string(buffer, country_code)) return false;if (!write_wstring(buffer, address_1)) return false;if (!write_wstring(buffer, address_2)) return false;if (!write_string(buffer, birthday)) return false;return true;}public override bool ReadContent(byte[] data, ref int offset){if (!read_int(ref err_cd, data, ref offset)) return false;if (!read_wstring(ref real_name, data, ref offset)) return false;if (!read_string(ref country_code, data, ref offset)) return false;if (!read_wstring(ref address_1, data, ref offset)) return false;if (!read_wstring(ref address_2, data, ref offset)) return false;if (!read_string(ref birthday, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}}

	//	프로필 - KYC 실명 인증 재요청시 필요한 Reject 정보 리스트 조회
[Serializable]
public class P_Profile_KYC_Reject_Info_REQ : pk_encoder {
/// <summary>
/// Placeholder byte, handled the same way as the other requests.
/// </summary>
public byte nothing; /* 없음 */
/// <summary>
/// ReadContent is written before WriteContent here, but the wire format is still the single byte.
/// </summary>
public P_Profile_KYC_Reject_Info_REQ() {_pk_type = _e_packet_type.Req;set(ProfileMessages.Profile_KYC_Reject_Info_REQ);}public override bool ReadContent(byte[] data, ref int offset){if (!read_byte(ref nothing, data, ref offset)) return false;if (data.Length >= offset) return true;return false;}public override bool WriteContent(System.Collections.ArrayList buffer){if (!write_byte(buffer, nothing)) return false;return true;}}

}
