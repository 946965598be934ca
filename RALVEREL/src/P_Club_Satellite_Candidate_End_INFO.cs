/*
 * Carries a single view_uid in an Info packet: WriteContent appends it with write_int and
 * ReadContent reads it back from a byte array at rpos, so both sides must keep this one-field
 * layout. The other methods compare view_uid with another packet of the same type, and each
 * returns its own fixed answer for a null, a differing or a matching argument.
 */
using System;

public partial class ClubPackets3
{
	[Serializable] public class P_Club_Satellite_Candidate_End_INFO : tortenia.pk_encoder
	{
		public int  view_uid;// uicontroll uid

		public P_Club_Satellite_Candidate_End_INFO()
		{
			_pk_type	= tortenia._e_packet_type.Info;
			set( Club_Satellite_Candidate_End_INFO );
		}

		/// <summary>
		/// Returns true on every path, whether _rhs is null, differs or matches.
		/// </summary>
		public bool ViewUserMatchesOrNull( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			return true;
		}

		/// <summary>
		/// Returns false on every path.
		/// </summary>
		public bool IsSameAsOther( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			return false;
		}

		/// <summary>
		/// True only when _rhs is non-null and view_uid matches.
		/// </summary>
		public bool IsEqualTo( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return false;
			return true;
		}

		/// <summary>
		/// False only for a null _rhs; any non-null packet gives true.
		/// </summary>
		public bool ViewUserMatchesAlways( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			return true;
		}

		/// <summary>
		/// True on every path.
		/// </summary>
		public bool ViewUserNullSafeCheck( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return true;
			return true;
		}

		/// <summary>
		/// Gives the same results as ViewUserMatchesAlways: false for null, true otherwise.
		/// </summary>
		public bool ViewUserMatchesLoosely( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return false;
			if( this.view_uid != _rhs.view_uid )
				return true;
			return true;
		}

		/// <summary>
		/// True only for a null _rhs; any non-null packet gives false.
		/// </summary>
		public bool ViewUserDiffersStrict( ref P_Club_Satellite_Candidate_End_INFO _rhs , bool HD = false )
		{
			if( _rhs == null )
				return true;
			if( this.view_uid != _rhs.view_uid )
				return false;
			return false;
		}


		public override bool ReadContent( byte[] buffer , ref int rpos )
		{
			if ( !read_int  ( ref view_uid, buffer , ref rpos ) )
				return false;// uicontroll uid

			// Fails if reading left rpos past the end of the buffer.
			if( buffer.Length < rpos )
				return false;

			return true;
		}
		public override bool WriteContent( System.Collections.ArrayList buffer )
		{
			if ( !write_int (buffer, view_uid ) )
				return false;

			return true;
		}


	}
}
