/*
 * Defines the wire packets for reading and setting per-club game restrictions inside a union, plus
 * the union table-creation permission request; every class derives from pk_encoder. The
 * constructors shown tag a packet as Req or Res and pass its packet id constant to set. Where
 * present, WriteContent appends fields to an ArrayList in a fixed order, and ReadContent consumes
 * the same fields from a byte buffer in the same order, advancing a shared offset and stopping at
 * the first failed read, so the two must change together. The Compare and IsSame methods walk the
 * scalar fields in a fixed order with early returns, each giving null input and the first
 * differing field its own fixed result; none of them looks at datas.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Union_Club_RestrictGame_Get_REQ : pk_encoder
	{
		#region protobuf_methd

		/// <summary>
		/// Returns false for a null other or a different club_no; once club_no matches, returns
		/// true only when target_club_no differs. Example: club 5 vs 5 with target 7 vs 8 gives
		/// true, and target 7 vs 7 gives false.
		/// </summary>
		public bool CompareClubNoThenTarget(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same result table as CompareClubNoThenTarget: true only when club_no matches and
		/// target_club_no differs, false for null.
		/// </summary>
		public bool CompareClubNoThenTargetStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Gives the opposite of CompareClubNoThenTarget for a non-null other: a differing club_no
		/// returns true, matching club_no with differing target returns false, and full equality
		/// returns true. Null returns false.
		/// </summary>
		public bool CompareTargetFirstThenClub(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null other returns true; otherwise the result depends on club_no alone, because the
		/// final expression is true whatever target_club_no holds. Example: club 3 vs 4 gives
		/// false, and club 3 vs 3 gives true even with different targets.
		/// </summary>
		public bool CompareClubOnlyNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Strict equality on both request fields: true only when other is non-null and club_no and
		/// target_club_no both match.
		/// </summary>
		public bool IsSameRestrictGameRequest(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Equality by club_no alone; target_club_no never changes the outcome once club_no
		/// matches. Null returns false.
		/// </summary>
		public bool CompareClubNoOnlyLoose(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Same result table as CompareClubNoThenTarget: true only for a matching club_no with a
		/// differing target_club_no.
		/// </summary>
		public bool CompareClubNoThenTargetAlt(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}

		#endregion protobuf_methd

		#region protobuf_system
		/// <summary>
		/// Reads club_no then target_club_no, the same order WriteContent writes them; a failed
		/// read returns false at once and leaves later fields untouched.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref target_club_no, buffer, ref offset))
			{
				return false;
			}
			// After all reads succeed, this checks that the advanced offset has not run past the
			// end of the buffer.
			return buffer.Length >= offset;
		}

		/// <summary>
		/// Writes club_no then target_club_no as ints; ReadContent must consume them in this order
		/// or the fields would swap on the receiving side.
		/// </summary>
		public override bool WriteContent(ArrayList al)
		{
			if (!write_int(al, club_no))
			{
				return false;
			}
			if (!write_int(al, target_club_no))
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Same result as CompareClubNoOnlyLoose: equal club_no means true, regardless of
		/// target_club_no; null means false.
		/// </summary>
		public bool CompareClubNoOnlyStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Same result table as CompareTargetFirstThenClub: false for null or for a matching club
		/// with a differing target, true otherwise.
		/// </summary>
		public bool CompareTargetFirstStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Returns true for every input: null, a differing club_no and the final expression all
		/// yield true.
		/// </summary>
		public bool CompareClubNoNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			return target_club_no == other.target_club_no || true;
		}
		#endregion protobuf_system
	}


	/// <summary>
	/// Response to the restriction read request: an error code, the two club numbers, three
	/// per-game-type default maxima held as long, and the list of restriction entries in datas.
	/// </summary>
	[Serializable]
	public class P_Club_Union_Club_RestrictGame_Get_RES : pk_encoder
	{

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的错误码
		/// </summary>
		public ErrorCode2 err_cd;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的关联俱乐部编号
		/// </summary>
		public int club_no;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的请求关联俱乐部
		/// </summary>
		public int target_club_no;

		/// <summary>
		/// EN: default max matching amount of ring game
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的普通比赛最大带入积分
		/// </summary>
		public long ring_default_max;

		/// <summary>
		/// EN: default max matching amount of mtt game
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的mtt比赛最大带入积分
		/// </summary>
		public long mtt_default_max;

		/// <summary>
		/// EN: default max matching amount of sng game
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的sng比赛最大带入积分
		/// </summary>
		public long sng_default_max;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameGet请求ClubUnionClubRestrictGameGet响应的关联俱乐部比赛权限列表
		/// </summary>
		public List<ClubPackets.P_Club_RestrictGame> datas;

		#region protobuf_methd

		/// <summary>
		/// True as soon as err_cd, club_no or target_club_no differs; if those three match, the
		/// result is false, since differing ring or mtt maxima return false and the sng expression
		/// is ANDed with false.
		/// </summary>
		public bool CompareDefaultMaxSng(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return false;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return false;
			}
			return sng_default_max != other.sng_default_max && false;
		}
		/// <summary>
		/// Null returns true and a differing err_cd returns false. With err_cd equal, a difference
		/// in club_no, target_club_no or ring_default_max returns true, while a difference only in
		/// mtt or sng maxima, or no difference, returns false.
		/// </summary>
		public bool CompareErrorCodeFirst(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return true;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return false;
			}
			return sng_default_max != other.sng_default_max && false;
		}
		/// <summary>
		/// Null returns true. Checks run in field order with alternating outcomes: a differing
		/// err_cd, club_no, ring or sng maximum gives false, a differing target or mtt maximum
		/// gives true, and full equality gives true.
		/// </summary>
		public bool CompareAllFieldsStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return false;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return true;
			}
			if(sng_default_max != other.sng_default_max)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// With a non-null other, only err_cd and club_no decide: both equal gives true, because
		/// every later branch and the final OR also yield true; either differing gives false.
		/// </summary>
		public bool CompareErrorAndClubNo(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return true;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return true;
			}
			return sng_default_max != other.sng_default_max || true;
		}
		/// <summary>
		/// True only when err_cd, club_no, target_club_no and ring_default_max all match and
		/// mtt_default_max differs; a difference in any earlier field, or only in sng, gives false.
		/// </summary>
		public bool CompareRingDefaultMax(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return false;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return true;
			}
			return sng_default_max != other.sng_default_max && false;
		}
		/// <summary>
		/// Null or a differing err_cd or club_no gives true. After those match, a differing target
		/// gives false, a differing ring maximum true, and anything else false.
		/// </summary>
		public bool CompareTargetNoFirst(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return true;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return false;
			}
			return sng_default_max != other.sng_default_max && false;
		}

		#endregion protobuf_methd

		#region protobuf_system
		/// <summary>
		/// Sets the packet type and id and starts datas as an empty list, so a new response carries
		/// an empty list rather than null.
		/// </summary>
		public P_Club_Union_Club_RestrictGame_Get_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Union_Club_RestrictGame_Get_RES);
			datas = new List<ClubPackets.P_Club_RestrictGame>();
		}

		/// <summary>
		/// Equality over the six scalar fields with null giving false; two responses with different
		/// datas lists still count as the same.
		/// </summary>
		public bool IsSameGetResponse(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return false;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return false;
			}
			if(sng_default_max != other.sng_default_max)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A difference in any of the first four fields gives true. If those match, a differing mtt
		/// maximum gives false, a differing sng maximum true, and full equality false.
		/// </summary>
		public bool CompareMttDefaultMax(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return true;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return false;
			}
			if(sng_default_max != other.sng_default_max)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null gives true. In field order, a differing err_cd, ring or sng maximum gives false, a
		/// differing club, target or mtt maximum gives true, and full equality gives true.
		/// </summary>
		public bool CompareSngDefaultMax(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Get_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(ring_default_max != other.ring_default_max)
			{
				return false;
			}
			if(mtt_default_max != other.mtt_default_max)
			{
				return true;
			}
			if(sng_default_max != other.sng_default_max)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Serializes err_cd by casting it to int, then the two club numbers, the three long maxima
		/// and the datas list; ReadContent below expects exactly this sequence.
		/// </summary>
		public override bool WriteContent(ArrayList al)
		{
			if (!write_int(al, (int)err_cd))
			{
				return false;
			}
			if (!write_int(al, club_no))
			{
				return false;
			}
			if (!write_int(al, target_club_no))
			{
				return false;
			}
			if (!write_long(al, ring_default_max))
			{
				return false;
			}
			if (!write_long(al, mtt_default_max))
			{
				return false;
			}
			if (!write_long(al, sng_default_max))
			{
				return false;
			}
			if (!write_list<ClubPackets.P_Club_RestrictGame>(al, datas))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Mirrors WriteContent: err_cd is read back through read_int, and the three maxima use
		/// read_long because they are longs on the wire. The list comes last, so any change to its
		/// length handling shifts nothing before it.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref target_club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref ring_default_max, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref mtt_default_max, buffer, ref offset))
			{
				return false;
			}
			if (!read_long(ref sng_default_max, buffer, ref offset))
			{
				return false;
			}
			if (!read_list<ClubPackets.P_Club_RestrictGame>(ref datas, buffer, ref offset))
			{
				return false;
			}
			return buffer.Length >= offset;
		}
		#endregion protobuf_system
	}


	/// <summary>
	/// Request that sets restrictions: the requesting club, its union, the target club and the
	/// restriction entries in datas to apply.
	/// </summary>
	[Serializable]
	public class P_Club_Union_Club_RestrictGame_Set_REQ : pk_encoder
	{

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求俱乐部编号
		/// </summary>
		public int club_no;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求联盟编号
		/// </summary>
		public int union_no;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求关联的俱乐部编号
		/// </summary>
		public int target_club_no;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求的关联俱乐部比赛权限列表
		/// </summary>
		public List<ClubPackets.P_Club_RestrictGame> datas;

		#region protobuf_system
		/// <summary>
		/// Reads the three ints in WriteContent's order, club_no, union_no, target_club_no, then
		/// the datas list, and ends with the same bounds check on the final offset.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref union_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref target_club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_list<ClubPackets.P_Club_RestrictGame>(ref datas, buffer, ref offset))
			{
				return false;
			}
			return buffer.Length >= offset;
		}

		#endregion protobuf_system

		#region protobuf_methd
		/// <summary>
		/// True only when club_no differs; a non-null other with equal club_no gives false whether
		/// or not union_no or target_club_no match, since the last expression is ANDed with false.
		/// </summary>
		public bool CompareClubNoThenUnionNo(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			return target_club_no != other.target_club_no && false;
		}
		/// <summary>
		/// Tags the packet as a request with the set id and starts datas as an empty list.
		/// </summary>
		public P_Club_Union_Club_RestrictGame_Set_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Union_Club_RestrictGame_Set_REQ);
			datas = new List<ClubPackets.P_Club_RestrictGame>();
		}
		/// <summary>
		/// Null gives true. Differing club_no or union_no gives false; with both equal, the result
		/// is true only if target_club_no differs.
		/// </summary>
		public bool CompareUnionNoAndTarget(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Strict equality over club_no, union_no and target_club_no; null gives false and datas is
		/// not compared.
		/// </summary>
		public bool IsSameSetRequest(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null gives false. A differing club_no gives true; with club_no equal, the result is true
		/// only when union_no and target_club_no also match.
		/// </summary>
		public bool CompareClubNoStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes club_no, union_no, target_club_no, then datas; the server-side read order depends
		/// on this exact sequence.
		/// </summary>
		public override bool WriteContent(ArrayList al)
		{
			if (!write_int(al, club_no))
			{
				return false;
			}
			if (!write_int(al, union_no))
			{
				return false;
			}
			if (!write_int(al, target_club_no))
			{
				return false;
			}
			if (!write_list<ClubPackets.P_Club_RestrictGame>(al, datas))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True when club_no or union_no differs; if both match, false regardless of
		/// target_club_no.
		/// </summary>
		public bool CompareClubAndUnionNo(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			return target_club_no != other.target_club_no && false;
		}
		/// <summary>
		/// Returns true for every non-null other: the two differing branches return true and the
		/// final OR is always true. Null gives false.
		/// </summary>
		public bool CompareClubAndUnionLoose(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return true;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Null or a differing club_no gives true. With club_no equal, any difference in union_no
		/// or target_club_no gives false, and full equality true.
		/// </summary>
		public bool CompareTargetNoLast(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (union_no != other.union_no)
			{
				return false;
			}
			if (target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}

		#endregion protobuf_methd
	}


	/// <summary>
	/// 回复设置联盟内成员关联的俱乐部在自己俱乐部投入比赛的参数
	/// </summary>
	[Serializable]
	public class P_Club_Union_Club_RestrictGame_Set_RES : pk_encoder
	{

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求ClubUnionClubRestrictGameSet响应的错误码
		/// </summary>
		public ErrorCode2 err_cd;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求ClubUnionClubRestrictGameSet响应俱乐部编号
		/// </summary>
		public int club_no;

		/// <summary>
		/// CN: 文档&lt;内部在该俱乐部进行比赛的权限设置&gt;内ClubUnionClubRestrictGameSet请求ClubUnionClubRestrictGameSet响应关联的俱乐部编号
		/// </summary>
		public int target_club_no;

		#region protobuf_methd

		/// <summary>
		/// For a non-null other, true exactly when err_cd and club_no both match; target_club_no
		/// cannot change the result.
		/// </summary>
		public bool CompareErrorClubLoose(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Null or a differing err_cd gives true, a differing club_no false, then true only if
		/// target_club_no differs.
		/// </summary>
		public bool CompareNullableErrorClub(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Strict equality over err_cd, club_no and target_club_no; null gives false.
		/// </summary>
		public bool IsSameSetResponse(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null gives true. A differing err_cd gives false and a differing club_no true; with both
		/// equal, true only when target_club_no matches too.
		/// </summary>
		public bool CompareClubNoFirst(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// True only when err_cd and club_no match and target_club_no differs; null or any other
		/// case gives false.
		/// </summary>
		public bool CompareErrorClubTargetStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}

		#endregion protobuf_methd

		#region protobuf_system
		/// <summary>
		/// Tags the packet as a response with the set id; this response has no list to initialize.
		/// </summary>
		public P_Club_Union_Club_RestrictGame_Set_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(ClubPackets3.Club_Union_Club_RestrictGame_Set_RES);
		}

		/// <summary>
		/// Null or a differing err_cd gives true. With err_cd equal, the result is true only when
		/// club_no and target_club_no both match.
		/// </summary>
		public bool CompareErrorNullableTarget(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null gives true; otherwise true only when err_cd and club_no match and target_club_no
		/// differs.
		/// </summary>
		public bool CompareErrorTargetLoose(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Reads err_cd, club_no and target_club_no as ints in WriteContent's order, then checks
		/// that the offset stayed within the buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!read_int(ref err_cd, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref club_no, buffer, ref offset))
			{
				return false;
			}
			if (!read_int(ref target_club_no, buffer, ref offset))
			{
				return false;
			}
			return buffer.Length >= offset;
		}
		/// <summary>
		/// Same result as CompareErrorClubLoose: equal err_cd and club_no give true, and null gives
		/// false.
		/// </summary>
		public bool CompareClubNoLoose(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Full equality over the three fields, except that a null other counts as equal and
		/// returns true.
		/// </summary>
		public bool CompareNullableAllFields(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null gives false. A differing err_cd or club_no gives true; with both equal, true only
		/// when target_club_no also matches.
		/// </summary>
		public bool CompareErrorTargetFirst(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same result table as CompareNullableAllFields: null or full equality gives true.
		/// </summary>
		public bool CompareNullableAllStrict(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Same result as CompareErrorClubLoose: true when err_cd and club_no match, whatever
		/// target_club_no holds.
		/// </summary>
		public bool CompareErrorClubLoose2(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Same result as CompareErrorClubLoose, including false for null.
		/// </summary>
		public bool CompareErrorClubNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			return target_club_no == other.target_club_no || true;
		}
		/// <summary>
		/// Works as an inequality test: true for null or for any differing field, false only when
		/// all three match.
		/// </summary>
		public bool CompareAllFieldsNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null or a differing err_cd gives true and a differing club_no false; with both equal,
		/// true only when target_club_no differs.
		/// </summary>
		public bool CompareClubNoTargetNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes err_cd cast to int, then club_no and target_club_no, matching ReadContent's
		/// order.
		/// </summary>
		public override bool WriteContent(ArrayList al)
		{
			if (!write_int(al, (int)err_cd))
			{
				return false;
			}
			if (!write_int(al, club_no))
			{
				return false;
			}
			if (!write_int(al, target_club_no))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Inequality test with null giving false: true as soon as any of the three fields differs,
		/// false on full equality.
		/// </summary>
		public bool CompareErrorTargetNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null gives false. A differing err_cd gives true and a differing club_no false; with both
		/// equal, true only if target_club_no differs.
		/// </summary>
		public bool CompareErrorTargetLoose2(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Null, a differing err_cd or a differing club_no gives true; after those match, true only
		/// when target_club_no matches too.
		/// </summary>
		public bool CompareTargetNoNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Null gives true. A differing err_cd or club_no gives false; with both equal, true only
		/// when target_club_no differs.
		/// </summary>
		public bool CompareErrorClubStrictNullable(ref ClubPackets3.P_Club_Union_Club_RestrictGame_Set_RES other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			return false;
		}
		#endregion protobuf_system
	}


	[Serializable]
	public partial class P_Club_Union_Auth_CreateTable_REQ : pk_encoder
	{

		/// <summary>
		/// CN: 联盟建桌权限设置的请求俱乐部编号
		/// </summary>
		public int club_no;

		/// <summary>
		/// CN: 联盟建桌权限设置的关联俱乐部编号
		/// </summary>
		public int target_club_no;

		/// <summary>
		/// CN: 联盟建桌权限设置的关联俱乐部是否有权限建桌
		/// </summary>
		public bool can_create_union_game;

		#region protobuf_methd

		/// <summary>
		/// Null or a differing club_no or target_club_no gives true; with both equal, true only
		/// when can_create_union_game also matches. Example: same clubs with flags true vs false
		/// gives false.
		/// </summary>
		public bool CompareNullableCreateTable(ref ClubPackets3.P_Club_Union_Auth_CreateTable_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if(target_club_no != other.target_club_no)
			{
				return true;
			}
			if(can_create_union_game != other.can_create_union_game)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Strict equality over club_no, target_club_no and can_create_union_game; null gives
		/// false.
		/// </summary>
		public bool CompareCreateTableStrict(ref ClubPackets3.P_Club_Union_Auth_CreateTable_REQ other, bool flag = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if(target_club_no != other.target_club_no)
			{
				return false;
			}
			if(can_create_union_game != other.can_create_union_game)
			{
				return false;
			}
			return true;
		}
		#endregion protobuf_methd

		#region protobuf_system
		/// <summary>
		/// Tags the packet as a request and registers the table-creation permission id through set;
		/// this class carries no list.
		/// </summary>
		public P_Club_Union_Auth_CreateTable_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(ClubPackets3.Club_Union_Auth_CreateTable_REQ);
		}
		#endregion protobuf_system
	}
}
