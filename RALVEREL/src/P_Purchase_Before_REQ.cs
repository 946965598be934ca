/*
 * Defines a request packet whose whole body is one byte, the field nothing. WriteContent appends
 * that byte and ReadContent reads it back at the shared offset. The constructor only sets the
 * packet type and identifier, so nothing stays at its default of zero unless a caller sets it.
 * Each comparison method looks only at a null check and that single byte.
 */
using System.Collections;

public partial class PurchasePackets {

	[System.Serializable]
	public class P_Purchase_Before_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// The only payload byte; it is written and read as-is and starts at 0.
		/// </summary>
		public byte nothing;
		
		
		/// <summary>
		/// Appends the one byte; the result is false only if write_byte reports failure.
		/// </summary>
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			if(!tortenia.pk_encoder.write_byte(l_publish_barrage_req_buffer,nothing))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  /// <summary>
	  /// Reads the byte into nothing through read_byte&lt;byte&gt;. It then rejects the packet if
	  /// the shared offset has moved past the end of the buffer.
	  /// </summary>
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_byte<byte>(ref nothing, buffer, ref read_offset))
			  return false; 
		  

		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  public bool IsSameOrPlatformMatch( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameOrNothingMatch( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAtProduct( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return false;
	  }

	  /// <summary>
	  /// True only when target is non-null and its byte differs. For example, 3 against 5 gives
	  /// true, while 3 against 3 or a null target gives false.
	  /// </summary>
	  public bool IsDifferentAtNothing( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return false;
	  }

	  public bool IsDifferentAtCode( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAfterPlatform( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsSameAtCode( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameAllFlags( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAtKey( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  /// <summary>
	  /// True only when target is non-null and both bytes are equal. For example, 0 against 0 gives
	  /// true and 0 against 1 gives false.
	  /// </summary>
	  public bool IsSameAsAll( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAllFields( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return false;
	  }

	  /// <summary>
	  /// Gives the same result as IsSameAsAll: false for a null target or a differing byte, true
	  /// otherwise.
	  /// </summary>
	  public bool IsSameAllExceptFlag( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtCodeOnly( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameAtFlag( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameAtPlatform( ref P_Purchase_Before_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return false;
	  }


	  /// <summary>
	  /// Marks the packet as a request and passes Purchase_Before_REQ to base.set; nothing is left
	  /// at zero.
	  /// </summary>
	  public P_Purchase_Before_REQ()
		{
												_pk_type = tortenia._e_packet_type.Req;
				base.set(Purchase_Before_REQ) ;
		} 
	  

	}// public class P_Purchase_Before_REQ : tortenia.pk_encoder
}// public partial class PurchasePackets {
