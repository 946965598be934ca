/*
 * Encodes a response that carries an ErrorCode2 value and the flag is_braintree_of_psp.
 * WriteContent sends err_cd as its int value and then the bool. ReadContent takes them back in the
 * same order from a byte array, reading the int as ErrorCode2. It rejects the packet if either
 * read fails or if the offset ends past the buffer. The constructor tags the packet as a response
 * and leaves both fields at their defaults: the ErrorCode2 value for 0, and false.
 */
using System.Collections;

public partial class PurchasePackets {

	[System.Serializable]
	public class P_Purchase_Before_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Sent on the wire through an (int) cast, so it travels as its integer value.
		/// </summary>
		public ErrorCode2 err_cd;
		public bool is_braintree_of_psp;
		
		
		/// <summary>
		/// Order matters here: the int code goes first, then the bool, and ReadContent expects
		/// exactly this sequence. A failing first write returns false before the flag is appended.
		/// </summary>
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			if(!tortenia.pk_encoder.write_int(l_publish_barrage_req_buffer,((int)err_cd)))
				return false; 
			
			if(!tortenia.pk_encoder.write_bool(l_publish_barrage_req_buffer,is_braintree_of_psp))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  /// <summary>
	  /// Both reads share read_offset by reference, so the bool is taken from wherever read_int
	  /// left the offset. Reading the flag first would misread both fields.
	  /// </summary>
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_bool(ref is_braintree_of_psp, buffer, ref read_offset))
			  return false; 
		  

		  // Catches an offset that ended past the data even when each read returned true.
		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  /// <summary>
	  /// Gives the same result as IsDifferentBeforeKey: only err_cd decides it.
	  /// </summary>
	  public bool IsDifferentAtCode( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsSameAtFlag( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  /// <summary>
	  /// Full equality: false for a null target or when either the code or the flag differs, true
	  /// only when both match.
	  /// </summary>
	  public bool IsSameAllFields( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  /// <summary>
	  /// True only when the codes match and the flags differ. A differing err_cd returns false
	  /// before the flag is examined, so codes 1 and 2 with flags true and false give false.
	  /// </summary>
	  public bool IsDifferentFlag( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return false;
	  }

	  public bool IsSameAtCode( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }

	  /// <summary>
	  /// Depends only on err_cd. It is true when the codes differ, and false when they match or
	  /// target is null, whatever the flags hold.
	  /// </summary>
	  public bool IsDifferentBeforeKey( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsDifferentCodeOnly( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsDifferentAtNothing( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAtProduct( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAtKey( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameAllExceptFlag( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAllFlags( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtPlatform( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameOrNothingMatch( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsSameOrPlatformMatch( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAfterCode( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  /// <summary>
	  /// Gives the same full comparison as IsSameAllFields.
	  /// </summary>
	  public bool IsSameAsAll( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAfterPlatform( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtCodeOnly( ref P_Purchase_Before_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (is_braintree_of_psp != target.is_braintree_of_psp)			  )
			  return true;
		  

		  return true;
	  }


	  /// <summary>
	  /// Tags the packet as a response and passes Purchase_Before_RES to base.set. No field is
	  /// assigned, since both are value types that start at zero and false.
	  /// </summary>
	  public P_Purchase_Before_RES()
		{
												_pk_type = tortenia._e_packet_type.Res;
				base.set(Purchase_Before_RES) ;
		} 
	  

	}// public class P_Purchase_Before_RES : tortenia.pk_encoder
}// public partial class PurchasePackets {
