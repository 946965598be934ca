/*
 * Declares packet classes for club Sng template traffic: the response to creating a game from a
 * template, a request and response for one template's detail, and a request and response for
 * saving a template. Each constructor sets the packet direction in _pk_type and passes the packet
 * id to set. Where shown, WriteContent appends fields to an ArrayList and ReadContent parses them
 * back from a byte array through a shared cursor _it, so each field must be read in the order it
 * was written. The nested temp object of type ClubPackets._s_club_sng_templ is written and read by
 * its own WriteContent and ReadContent, so its size decides where any later field sits. Every
 * comparison method checks rhs for null first, then compares fields in a fixed order and returns
 * at the first field that differs.
 */
using System;
using tortenia;

public partial class ClubPackets3
{
	public partial class P_Club_Sng_Templ_Create_Game_RES : pk_encoder
	{
		/// <summary>
		/// Marks this as a response packet and passes the Club_Sng_Templ_Create_Game_RES id to set.
		/// </summary>
		public P_Club_Sng_Templ_Create_Game_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Sng_Templ_Create_Game_RES);
		}
		   
		/// <summary>
		/// Reads err_cd as an int converted to ErrorCode2, then club_no, then SlotNumber as an
		/// unsigned 16-bit value, then template_no. Each read_* call advances _it, and the first
		/// failing read returns false at once. Here SlotNumber comes before template_no, unlike
		/// Detail_RES where it is last, so the sender must write the fields in exactly this order.
		/// </summary>
		public override bool ReadContent(byte[] _pkt, ref int _it)
		{
			if (!read_int<ErrorCode2>(ref err_cd,_pkt, ref _it)) return false;
			if (!read_int(	    ref club_no ,	_pkt, ref _it)) return false;
			if (!read_ushort<TableTypeId>(ref SlotNumber,	    _pkt, ref _it)) return false;
			if (!read_int(      ref template_no ,_pkt, ref _it)) return false;
						
			// Rejects the packet if the cursor has moved past the end of the buffer; a cursor
			// exactly at _pkt.Length, meaning every byte was consumed, passes.
			if (_pkt.Length < _it) return false;
			return true;
		}		

		public bool CompareWithSlotCheck(ref P_Club_Sng_Templ_Create_Game_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return true;
			if (err_cd   != rhs.err_cd  )               return false;
			if (club_no   != rhs.club_no  )             return false;
			if (SlotNumber != rhs.SlotNumber)           return true;
			if (template_no != rhs.template_no)       return false;

			return true;
		}
		
		public bool CompareWithClubCheck(ref P_Club_Sng_Templ_Create_Game_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return false;
			if (err_cd   != rhs.err_cd  )               return false;
			if (club_no   != rhs.club_no  )             return true;
			if (SlotNumber != rhs.SlotNumber)           return true;
			if (template_no != rhs.template_no)       return false;

			return true;
		}
		
		/// <summary>
		/// Returns the opposite of IsEqualTo: a null rhs or a mismatch in any of the four fields
		/// gives true, and only a full match gives false.
		/// </summary>
		public bool IsDifferentFrom(ref P_Club_Sng_Templ_Create_Game_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return true;
			if (err_cd   != rhs.err_cd  )               return true;
			if (club_no   != rhs.club_no  )             return true;
			if (SlotNumber != rhs.SlotNumber)           return true;
			if (template_no != rhs.template_no)       return true;

			return false;
		}
		
		/// <summary>
		/// True only when rhs is non-null and err_cd, club_no, SlotNumber and template_no all
		/// match; is_same_type is accepted but not used.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Templ_Create_Game_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return false;
			if (err_cd   != rhs.err_cd  )               return false;
			if (club_no   != rhs.club_no  )             return false;
			if (SlotNumber != rhs.SlotNumber)           return false;
			if (template_no != rhs.template_no)       return false;

			return true;
		}
	}

	/// <summary>
	/// Request for one template's detail, identified by the pair club_no and template_no, both sent
	/// as ints.
	/// </summary>
	[Serializable] public class P_Club_Sng_Templ_Detail_REQ : pk_encoder
	{
		public int club_no;
		public int template_no;

		public P_Club_Sng_Templ_Detail_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Sng_Templ_Detail_REQ);
		}

		/// <summary>
		/// Appends club_no and then template_no; ReadContent reads them in the same order, so
		/// swapping either side would make a receiver treat the club number as the template number.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList pk_data)
		{
			if (!write_int(        pk_data, club_no    )) return false;
			if (!write_int(        pk_data, template_no)) return false;
			return true;
		}
		   
		/// <summary>
		/// Reads the two ints back in write order, and the length check afterwards fails if the
		/// cursor ran past the end of _pkt.
		/// </summary>
		public override bool ReadContent(byte[] _pkt, ref int _it)
		{
			if (!read_int(	    ref club_no,	_pkt, ref _it)) return false;
			if (!read_int(	    ref template_no,_pkt, ref _it)) return false;
						
			if (_pkt.Length < _it) return false;
			return true;
		}		

		/// <summary>
		/// Equality on the two id fields; a null rhs is never equal, and is_same_type is not used.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return false;
			if (club_no   != rhs.club_no  )             return false;
			if (template_no != rhs.template_no)       return false;

			return true;
		}
		
		/// <summary>
		/// Inverse of IsEqualTo: null or a mismatch on either id gives true.
		/// </summary>
		public bool IsDifferentFrom(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return true;
			if (club_no   != rhs.club_no  )             return true;
			if (template_no != rhs.template_no)       return true;

			return false;
		}
		
		public bool CompareWithClubCheck(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return true;
			if (club_no   != rhs.club_no  )             return true;
			if (template_no != rhs.template_no)       return false;

			return true;
		}
		
		/// <summary>
		/// Compares only club_no and returns true when the clubs differ; template_no is never read,
		/// and a null rhs gives false.
		/// </summary>
		public bool CompareWithTemplateCheck(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return false;
			if (club_no   != rhs.club_no  )             return true;

			return false;
		}
		
		/// <summary>
		/// Compares only club_no, so club 5 with template 1 against club 5 with template 9 gives
		/// true, and club 5 against club 6 gives false; a null rhs gives false.
		/// </summary>
		public bool MatchesTemplateOrAny(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return false;
			if (club_no   != rhs.club_no  )             return false;

			return true;
		}
		
		/// <summary>
		/// Same club-only test as MatchesTemplateOrAny, except that a null rhs gives true.
		/// </summary>
		public bool MatchesClubOrAny(ref P_Club_Sng_Templ_Detail_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                         return true;
			if (club_no   != rhs.club_no  )             return false;

			return true;
		}
	}

	/// <summary>
	/// Response carrying a template's detail: the result code, the two ids, the template body in
	/// temp and a SlotNumber sent last.
	/// </summary>
	[Serializable] public class P_Club_Sng_Templ_Detail_RES : pk_encoder
	{
		public ErrorCode2 err_cd;
		public int club_no;
		public int template_no;
		/// <summary>
		/// Created in the constructor, so ReadContent and the comparison methods can call into it
		/// without a null check.
		/// </summary>
		public ClubPackets._s_club_sng_templ temp;
		public TableTypeId SlotNumber;

		public P_Club_Sng_Templ_Detail_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Sng_Templ_Detail_RES);
			temp = new ClubPackets._s_club_sng_templ();
		}

		/// <summary>
		/// Writes err_cd, club_no, template_no, the nested template, then SlotNumber. The UInt16
		/// cast keeps only the low 16 bits, matching the read_ushort on the receiving side.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList pk_data)
		{
			// The error code goes on the wire as a 32-bit int. ReadContent reads it back with
			// read_int<ErrorCode2>, so both sides must use the same width.
			if (!write_int(        pk_data, (Int32)err_cd)) return false;
			if (!write_int(        pk_data, club_no    )) return false;
			if (!write_int(        pk_data, template_no)) return false;
			// temp appends its own fields into the same list, so whatever length it writes decides
			// where SlotNumber lands in the stream.
			if (!temp.WriteContent(pk_data)) return false;
			if (!write_ushort(     pk_data, (UInt16)SlotNumber)) return false;
			return true;
		}
		   
		/// <summary>
		/// Follows WriteContent field for field. temp.ReadContent advances the same _it, so the
		/// SlotNumber read starts right after the template body ends.
		/// </summary>
		public override bool ReadContent(byte[] _pkt, ref int _it)
		{
			if (!read_int<ErrorCode2>(ref err_cd,_pkt, ref _it)) return false;
			if (!read_int(	    ref club_no ,	_pkt, ref _it)) return false;
			if (!read_int(	    ref template_no ,_pkt, ref _it)) return false;
			if (!temp.ReadContent(            _pkt, ref _it)) return false;
			if (!read_ushort<TableTypeId>(ref SlotNumber,	    _pkt, ref _it)) return false;
						
			if (_pkt.Length < _it) return false;
			return true;
		}		

		/// <summary>
		/// Full comparison of all five fields; is_same_type is passed on to temp.IsEqualTo, so its
		/// effect depends on that method.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd       != rhs.err_cd      )                     return false;
			if (club_no      != rhs.club_no     )                     return false;
			if (template_no  != rhs.template_no )                     return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			if (SlotNumber   != rhs.SlotNumber  )                     return false;

			return true;
		}		

		/// <summary>
		/// Checks fields in the same order as IsEqualTo (err_cd, club_no, template_no, temp,
		/// SlotNumber) and returns at the first one that differs, but the true or false for each
		/// field is fixed on its own line. For example, two responses that match in err_cd, club_no
		/// and template_no but hold different temp contents give true here, while identical temp
		/// with a different SlotNumber gives false.
		/// </summary>
		public bool HasSameTemplate(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;

			return true;
		}
		
		public bool HasSameErrorAndClub(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;

			return false;
		}
		
		public bool DiffersInErrorOrClub(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return false;
		}
		
		/// <summary>
		/// A null rhs gives true, a club_no difference gives true, and a full match of the first
		/// four fields gives false; SlotNumber is never compared.
		/// </summary>
		public bool HasSameClubAndSlot(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return false;
		}
		
		public bool HasSameTemplateAndSlot(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			if (SlotNumber != rhs.SlotNumber)                         return false;

			return true;
		}
		
		/// <summary>
		/// SlotNumber is never compared; when err_cd, club_no, template_no and temp all match, the
		/// result is true, and a club_no or temp difference also gives true.
		/// </summary>
		public bool HasSameSlot(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;

			return true;
		}
		
		public bool HasSameSlotAndTemplate(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return false;
		}
		
		public bool HasSameErrorOnly(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;

			return true;
		}
		
		public bool HasSameTemplateData(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return true;
		}
		
		public bool IsDifferentTemplate(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return false;
		}
		
		public bool HasSameErrorAndSlot(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			// A null rhs or a difference in err_cd, club_no or template_no gives true; once those
			// three match, the result is false whether or not temp matches.
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return false;
		}
		
		public bool HasSameClubOnly(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;

			return false;
		}
		
		public bool HasSameTemplateContent(ref P_Club_Sng_Templ_Detail_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (template_no != rhs.template_no)                      return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;

			return true;
		}
	}

	/// <summary>
	/// Request to store a template for a club under a SlotNumber. It carries is_create, and temp
	/// holds the template body, which is written last.
	/// </summary>
	[Serializable] public class P_Club_Sng_Templ_Save_REQ : pk_encoder
	{
		public int club_no;
		public TableTypeId SlotNumber;
		public bool is_create;
		public ClubPackets._s_club_sng_templ temp;

		public P_Club_Sng_Templ_Save_REQ()
		{
			_pk_type = _e_packet_type.Req;
			set(Club_Sng_Templ_Save_REQ);
			temp = new ClubPackets._s_club_sng_templ();
		}

		/// <summary>
		/// Order on the wire is club_no, SlotNumber as a ushort, is_create, then temp; ReadContent
		/// reads the same order, and because temp is last its contents end the packet.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList pk_data)
		{
			if (!write_int(        pk_data, club_no    )) return false;
			if (!write_ushort(     pk_data, (ushort)SlotNumber)) return false;
			if (!write_bool(        pk_data, is_create )) return false;
			if (!temp.WriteContent(pk_data)) return false;
			return true;
		}
		   
		/// <summary>
		/// Reads back in write order; read_ushort&lt;TableTypeId&gt; converts the 16-bit value to
		/// the TableTypeId type before storing it in SlotNumber.
		/// </summary>
		public override bool ReadContent(byte[] _pkt, ref int _it)
		{
			if (!read_int(ref club_no,		_pkt, ref _it)) return false;
			if (!read_ushort<TableTypeId>(ref SlotNumber,		_pkt, ref _it)) return false;
			if (!read_bool(ref is_create,	_pkt, ref _it)) return false;
			if (!temp.ReadContent(            _pkt, ref _it)) return false;
			
			if (_pkt.Length < _it) return false;
			return true;
		}		

		/// <summary>
		/// Fields are checked in the order club_no, SlotNumber, is_create, temp, and the method
		/// returns at the first one that differs, with each step's answer fixed on its line. Here a
		/// null rhs or a club_no difference gives true, and a match on every field gives false.
		/// </summary>
		public bool IsSameTemplateRequest(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return false;
		}
		
		public bool IsSameSlotRequest(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			
			return false;
		}

		public bool IsDifferentCreate(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			
			return false;
		}

		public bool IsSameTemplateData(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
			
			return true;
		}
		
		public bool IsSameOrAnyTemplate(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
		
			return true;
		}

		/// <summary>
		/// True only when all four fields match, including a full temp comparison with is_same_type
		/// forwarded.
		/// </summary>
		public bool IsEqualTo(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return true;
		}

		/// <summary>
		/// A SlotNumber difference gives true as soon as club_no matches, so is_create and temp are
		/// then never checked.
		/// </summary>
		public bool IsSameCreateFlag(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
		
			return true;   
		}		

		public bool IsSameClubRequest(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
		
			return false;
		}
		
		public bool IsSameClubOrAny(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;
		
			return true;
		}
		
		/// <summary>
		/// A difference in club_no, SlotNumber or is_create gives true; once those three match, the
		/// result follows temp equality, and a null rhs gives false.
		/// </summary>
		public bool IsSameAllSlots(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;

			return true;
		}

		public bool IsSameTemplateFlag(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return true;

			return false;
		}		
		
		/// <summary>
		/// A null rhs or a difference in club_no or SlotNumber gives true. When those match, a
		/// difference in is_create or temp gives false, and a full match gives true.
		/// </summary>
		public bool IsDifferentClub(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return false;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
		
			return true; 
		}		
		
		/// <summary>
		/// A null rhs or a difference in any of the first three fields gives true; otherwise the
		/// result is false whatever temp holds.
		/// </summary>
		public bool IsSameCreateAndSlot(ref P_Club_Sng_Templ_Save_REQ rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return true;
			if (!temp.IsEqualTo(ref rhs.temp, is_same_type))           return false;
		
			return false;
		}		
	}

	[Serializable] public partial class P_Club_Sng_Templ_Save_RES : pk_encoder
	{
		/// <summary>
		/// Result code, plus the club_no, SlotNumber and is_create values that the comparison
		/// methods below read.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public TableTypeId SlotNumber;
		public bool is_create;

		/// <summary>
		/// Marks this as a response packet and passes the Club_Sng_Templ_Save_RES id to set.
		/// </summary>
		public P_Club_Sng_Templ_Save_RES()
		{
			_pk_type = _e_packet_type.Res;
			set(Club_Sng_Templ_Save_RES);
		}

		/// <summary>
		/// is_create is never compared here. An err_cd or SlotNumber difference gives true, a
		/// club_no difference gives false, and a null rhs or a full match gives false.
		/// </summary>
		public bool IsDifferentSlot(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return false;
		}
		
		public bool IsSameOrAnyCreate(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return true;
		}

		/// <summary>
		/// A null rhs gives false, and a difference in err_cd, club_no or SlotNumber gives true.
		/// Once those match, a different is_create gives false and an equal one gives true.
		/// </summary>
		public bool IsDifferentErrorOrClub(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return false;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return true;
			if (is_create != rhs.is_create)                           return false;

			return true;
		}
		
		public bool IsEqualTo(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return false;
			if (is_create != rhs.is_create)                           return false;

			return true;
		}
		
		public bool IsSameSlotAndClub(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return true;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return false;
		}
		
		/// <summary>
		/// Only a club_no difference, reached with err_cd equal, gives true among the mismatches;
		/// an err_cd or SlotNumber difference gives false, and a null rhs gives true.
		/// </summary>
		public bool IsSameErrorOnly(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return true;
			if (SlotNumber != rhs.SlotNumber)                         return false;

			return false;
		}
		
		/// <summary>
		/// A null rhs, or a match on err_cd and club_no, gives true regardless of SlotNumber; a
		/// difference in err_cd or club_no gives false, and is_create is never read.
		/// </summary>
		public bool IsSameClubOrAnyCreate(ref P_Club_Sng_Templ_Save_RES rhs, bool is_same_type = false)
		{
			if (rhs == null)                                       return true;
			if (err_cd   != rhs.err_cd  )                             return false;
			if (club_no   != rhs.club_no  )                           return false;
			if (SlotNumber != rhs.SlotNumber)                         return true;

			return true;
		}
	}
}
