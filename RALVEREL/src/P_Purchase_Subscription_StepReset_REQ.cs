/*
 * Defines a one-byte request packet. WriteContent appends the byte nothing, and ReadContent reads
 * it back at the shared offset. ReadContent fails if the read fails or if the offset passes the
 * end of the buffer. The constructor marks it as a request under the identifier
 * Purchase_Subscription_StepReset_REQ.
 */
using System.Collections;

public partial class PurchasePackets {

	[System.Serializable]
	public class P_Purchase_Subscription_StepReset_REQ : tortenia.pk_encoder
	{
		public byte nothing;
		
		
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			if(!tortenia.pk_encoder.write_byte(l_publish_barrage_req_buffer,nothing))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_byte<byte>(ref nothing, buffer, ref read_offset))
			  return false; 
		  

		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  /// <summary>
	  /// True only for a non-null target holding the same byte, which is the same result as
	  /// IsSameAsAll.
	  /// </summary>
	  public bool IsSameAtPlatform( ref P_Purchase_Subscription_StepReset_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAtNothing( ref P_Purchase_Subscription_StepReset_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAsAll( ref P_Purchase_Subscription_StepReset_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return false;
		  

		  return true;
	  }

	  /// <summary>
	  /// True when target is null or its byte differs, false when the bytes match.
	  /// </summary>
	  public bool IsDifferentAtCode( ref P_Purchase_Subscription_StepReset_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (nothing != target.nothing)			  )
			  return true;
		  

		  return false;
	  }


	  /// <summary>
	  /// Sets only the request tag and identifier; nothing starts at 0.
	  /// </summary>
	  public P_Purchase_Subscription_StepReset_REQ()
		{
												_pk_type = tortenia._e_packet_type.Req;
				base.set(Purchase_Subscription_StepReset_REQ) ;
		} 
	  

	}// public class P_Purchase_Subscription_StepReset_REQ : tortenia.pk_encoder
}// public partial class PurchasePackets {
