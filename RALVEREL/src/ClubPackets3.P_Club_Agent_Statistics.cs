/*
 * Encodes and decodes the packets for club agent statistics: a plain request and response, and a
 * filtered request and response that add a game category and a date range. Each WriteContent
 * appends its fields to an ArrayList buffer in a fixed order and returns false at the first failed
 * write. Each ReadContent reads the same fields from a byte array, moving a shared index passed by
 * ref. The match methods compare field by field and hand the flag on to the nested structure's own
 * comparison.
 */
using System;
using System.Collections;

using UnityEngine;
using Loxodon.Framework.Asynchronous;
using tortenia;


public partial class ClubPackets3
{
//==============================================================================
//
//								프로토콜 정의 (선언)
//
//==============================================================================
	
	
//////////////////////////////////////////////////////////////////////////////////
//
//												Club_Agent_Statistics_REQ
//
//////////////////////////////////////////////////////////////////////////////////
	
	public partial class P_Club_Agent_Statistics_REQ : pk_encoder
	{
//메세지 인코딩
		public override bool WriteContent( ArrayList _NetworkBuf )
		{
			// The wire layout is this exact order of widths: int, long, int, string. A peer
			// decoding this request must read in the same sequence.
			if( !write_int( _NetworkBuf,		club_no ) )					return false ;
			if( !write_long ( _NetworkBuf,		agent_user_no ) )			return false ;
			if( !write_int( _NetworkBuf,		agent_club_no ) )				return false ;
			if( !write_string( _NetworkBuf,		client_local_time ) )		return false ;
			return true;
		}
	}		
	
	
	
//////////////////////////////////////////////////////////////////////////////////
//
//												Club_Agent_Statistics_RES
//
//////////////////////////////////////////////////////////////////////////////////
	
	[Serializable]
	public class P_Club_Agent_Statistics_RES : pk_encoder
	{
		/// <summary>
		/// Left at the enum's default until ReadContent fills it or the caller sets it.
		/// </summary>
		public ErrorCode2	err_cd;
		public int							club_no					= 0;
		public long							agent_user_no			= 0;
		public int							agent_club_no			= 0;		
		/// <summary>
		/// Created up front so WriteContent, ReadContent and IsFullMatch can call into it without a
		/// null check; setting it to null would make those calls throw.
		/// </summary>
		public ClubPackets._s_club_agent_detail	data				= new ClubPackets._s_club_agent_detail();


//func
		public P_Club_Agent_Statistics_RES()
		{
			// Marks the packet as a response; the filter request below uses Req instead.
			_pk_type						= _e_packet_type.Res;
			set( Club_Agent_Statistics_RES ) ;
			      
		}


//메세지 인코딩
		public override bool WriteContent( ArrayList _NetworkBuf )
		{
			// The error code is sent as its int value, so renumbering ErrorCode2 changes what
			// the peer decodes.
			if( !write_int( _NetworkBuf,			(int) err_cd ) )					return false ;
			// After the error code, the three identifiers follow with the same widths and order as
			// in the request: int, long, int.
			if( !write_int( _NetworkBuf,			club_no ) )							return false ;
			if( !write_long( _NetworkBuf,			agent_user_no ) )					return false ;
			if( !write_int( _NetworkBuf,			agent_club_no ) )					return false ;
			// The nested detail writes into the same buffer, so its bytes follow straight after
			// agent_club_no.
			if( !data.WriteContent( _NetworkBuf )	)									return false;
			return true;
		}


//객체 비교( 값이 같는지 )
		public bool IsFullMatch( ref ClubPackets3.P_Club_Agent_Statistics_RES _cls, bool _include_same_ui = false )
		{
			// A null argument counts as a mismatch rather than throwing.
			if ( _cls == null )									return false;

			if ( err_cd			!= _cls.err_cd				)	return false;
			if ( club_no		!= _cls.club_no				)	return false;
			if ( agent_user_no	!= _cls.agent_user_no		)	return false;
			if ( agent_club_no	!= _cls.agent_club_no		)	return false;
			// _include_same_ui reaches only this nested comparison; the four fields above are
			// always compared.
			if ( !data.IsSameAgentDetail( ref _cls.data, _include_same_ui) )	return false;

			return true;
		}


//메세지 디코딩
		public override bool ReadContent( Byte[] _NetworkBuf, ref int _index )
		{
			// Each read moves _index forward. On the first failure the method returns at once and
			// leaves the earlier fields already overwritten.
			if( !read_int( ref err_cd,					_NetworkBuf, ref _index ) )	return false ;
			if( !read_int( ref club_no,					_NetworkBuf, ref _index ) )	return false ;
			if( !read_long( ref agent_user_no,			_NetworkBuf, ref _index ) )	return false ;
			if( !read_int( ref agent_club_no,			_NetworkBuf, ref _index ) )	return false ;
			if( !data.ReadContent( _NetworkBuf, ref _index )	)						return false ;

			// Rejects the result if reading moved the index past the end of the buffer. For a
			// 10-byte buffer, an index ending at 12 fails and one ending at exactly 10 passes.
			if( _NetworkBuf.Length < _index )						return false ;
			return true ;
		}
	}






//////////////////////////////////////////////////////////////////////////////////
//
//												Client_Club_Agent_Statistics_Filter_REQ
//
//////////////////////////////////////////////////////////////////////////////////
	
	[Serializable]
	public class P_Club_Agent_Statistics_Filter_REQ : pk_encoder
	{
		public int					club_no						= 0;							
		public long					agent_user_no				= 0;							
		public int					agent_club_no				= 0;							
		public GameCategory2		game_ty;					
		/// <summary>
		/// The three strings start as "" rather than null, so they can be written without a null
		/// check.
		/// </summary>
		public string				client_local_time			= "";						
		public string				from_date					= "";						
		public string				to_date						= "";							

//func
		public P_Club_Agent_Statistics_Filter_REQ()
		{
			_pk_type						= _e_packet_type.Req;
			set( Club_Agent_Statistics_Filter_REQ ) ;
			client_local_time			= "";
			from_date					= "";
			to_date						= "";
			      
		}


//메세지 인코딩
		public override bool WriteContent( ArrayList _NetworkBuf )
		{
			if( !write_int( _NetworkBuf,			club_no ) )															return false ;
			if( !write_long( _NetworkBuf,			agent_user_no ) )													return false ;
			if( !write_int( _NetworkBuf,			agent_club_no ) )													return false ;
			// The game category goes out as its int value and is read back with read_int, so the
			// enum's numbers are part of the wire format.
			if( !write_int( _NetworkBuf,			(int) game_ty ) )													return false ;
			if( !write_string( _NetworkBuf,		client_local_time ) )												return false ;
			if( !write_string( _NetworkBuf,		from_date ) )														return false ;
			if( !write_string( _NetworkBuf,		to_date ) )															return false ;
			return true;
		}


//객체 비교( 값이 같는지 )
		public bool IsFullMatch( ref ClubPackets3.P_Club_Agent_Statistics_Filter_REQ _cls, bool _include_same_ui = false )
		{
			if ( _cls == null )									return false;

			if ( club_no				!= _cls.club_no				)	return false;
			if ( agent_user_no			!= _cls.agent_user_no		)	return false;
			if ( agent_club_no			!= _cls.agent_club_no		)	return false;
			if ( game_ty				!= _cls.game_ty				)	return false;
			// String != in C# compares contents by ordinal value, not by reference, so two
			// separately decoded equal strings match.
			if ( client_local_time		!= _cls.client_local_time	)	return false;
			if ( from_date				!= _cls.from_date			)	return false;
			if ( to_date				!= _cls.to_date				)	return false;

			return true;
		}


//메세지 디코딩
		public override bool ReadContent( Byte[] _NetworkBuf, ref int _index )
		{
			if( !read_int( ref club_no,					_NetworkBuf, ref _index ) )			return false ;
			if( !read_long( ref agent_user_no,			_NetworkBuf, ref _index ) )			return false ;
			if( !read_int( ref agent_club_no,			_NetworkBuf, ref _index ) )			return false ;
			// The read order mirrors WriteContent exactly; swapping any two lines here or there
			// would misalign every later field.
			if( !read_int( ref game_ty,				_NetworkBuf, ref _index ) )			return false ;
			if( !read_string( ref client_local_time,			_NetworkBuf, ref _index ) )			return false ;
			if( !read_string( ref from_date,			_NetworkBuf, ref _index ) )			return false ;
			if( !read_string( ref to_date,				_NetworkBuf, ref _index ) )			return false ;

			// This is the same overrun check as in the response above: an index past the buffer
			// length means the data was short.
			if( _NetworkBuf.Length < _index )						return false ;
			return true ;
		}
	}
	
	
	
//////////////////////////////////////////////////////////////////////////////////
//
//												Client_Club_Agent_Statistics_Filter_RES
//
//////////////////////////////////////////////////////////////////////////////////		
	
	[Serializable]
	public partial class P_Club_Agent_Statistics_Filter_RES : pk_encoder
	{
		public ErrorCode2	err_cd;
		public int						club_no					= 0;														
		public long						agent_user_no			= 0;														
		public int						agent_club_no			= 0;														
		public GameCategory2			game_ty;											
		/// <summary>
		/// This is assigned again in the constructor, so every new instance owns its own statistics
		/// object.
		/// </summary>
		public PokerPackets2._s_agent_statistics	statistics_data			= new PokerPackets2._s_agent_statistics();					
		public string					from_date				= "";														
		public string					to_date					= "";														

//func
		public P_Club_Agent_Statistics_Filter_RES()
		{
			_pk_type						= _e_packet_type.Res;
			set( Club_Agent_Statistics_Filter_RES ) ;
			statistics_data				= new PokerPackets2._s_agent_statistics();
			from_date					= "";
			to_date						= "";
			      
		}


//메세지 인코딩
		public override bool WriteContent( ArrayList _NetworkBuf )
		{
			// As in the other response, the error code leads the payload as an int.
			if( !write_int( _NetworkBuf,			(int) err_cd ) )					return false ;
			if( !write_int( _NetworkBuf,			club_no ) )							return false ;
			if( !write_long( _NetworkBuf,			agent_user_no ) )					return false ;
			if( !write_int( _NetworkBuf,			agent_club_no ) )					return false ;
			if( !write_int( _NetworkBuf,			(int) game_ty ) )					return false ;
			// The statistics block sits between game_ty and the dates. A reader must consume the
			// whole block before it reaches from_date.
			if( !statistics_data.WriteContent( _NetworkBuf )	)						return false ;
			if( !write_string( _NetworkBuf,		from_date ) )						return false ;
			if( !write_string( _NetworkBuf,		to_date ) )							return false ;
			return true;
		}


//객체 비교( 값이 같는지 )
		public bool IsFullResultMatch( ref ClubPackets3.P_Club_Agent_Statistics_Filter_RES _cls, bool _include_same_ui = false )
		{
			if ( _cls == null )									return false;

			if ( err_cd					!= _cls.err_cd				)	return false;
			if ( club_no				!= _cls.club_no				)	return false;
			if ( agent_user_no			!= _cls.agent_user_no		)	return false;
			if ( agent_club_no			!= _cls.agent_club_no		)	return false;
			if ( game_ty				!= _cls.game_ty				)	return false;
			// The nested statistics use IsEquivalentTo and receive _include_same_ui; the plain
			// fields are compared directly whatever the flag is.
			if ( !statistics_data.IsEquivalentTo( ref _cls.statistics_data, _include_same_ui)	)	return false;
			if ( from_date				!= _cls.from_date			)	return false;
			if ( to_date				!= _cls.to_date				)	return false;

			return true;
		}
	}
	
	
	
}
