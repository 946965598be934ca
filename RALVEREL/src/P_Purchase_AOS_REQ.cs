/*
 * Carries three strings, transaction_id, product_id and purchase_token, as a request packet built
 * on tortenia.pk_encoder. WriteContent appends them to an ArrayList in a fixed order. ReadContent
 * takes them back from a byte array in that same order, using one read offset that each read call
 * moves along. The two methods must stay in step, because reordering or adding a field on one side
 * breaks decoding on the other. The constructor tags the packet as a request and sets every string
 * to empty text before either method runs.
 */
using System.Collections;

public partial class PurchasePackets {

	[System.Serializable]
	public class P_Purchase_AOS_REQ : tortenia.pk_encoder
	{
		public string transaction_id;
		public string product_id;
		public string purchase_token;
		
		
		/// <summary>
		/// Writes transaction_id, then product_id, then purchase_token, and returns false at the
		/// first write that reports failure. The later fields are then never appended, so the
		/// buffer can end up holding only part of the body.
		/// </summary>
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			if(!tortenia.pk_encoder.write_string(l_publish_barrage_req_buffer,transaction_id))
				return false; 
			
			if(!tortenia.pk_encoder.write_string(l_publish_barrage_req_buffer,product_id))
				return false; 
			
			if(!tortenia.pk_encoder.write_string(l_publish_barrage_req_buffer,purchase_token))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  /// <summary>
	  /// Reads the fields in the order WriteContent wrote them and passes read_offset by reference,
	  /// so each string starts where the previous one ended. A failed read returns false at once
	  /// and leaves the fields after it with their old values.
	  /// </summary>
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_string(ref transaction_id, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_string(ref product_id, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_string(ref purchase_token, buffer, ref read_offset))
			  return false; 
		  

		  // This check runs after all reads succeed: an offset that ended beyond the buffer's
		  // length still rejects the packet.
		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  public bool IsDifferentAtNothing( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return true;
		  

		  return false;
	  }

	  /// <summary>
	  /// True only for a non-null target whose three strings all match. String != compares text, so
	  /// equal contents held in different string objects count as the same, and two null strings
	  /// also match.
	  /// </summary>
	  public bool IsSameAsAll( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtCodeOnly( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAtCode( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return true;
		  

		  return true;
	  }

	  /// <summary>
	  /// Gives the same full comparison as IsSameAsAll: a null target or any differing string gives
	  /// false.
	  /// </summary>
	  public bool IsSameAtCode( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAllFields( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return true;
		  

		  return false;
	  }

	  public bool IsSameAtPlatform( ref P_Purchase_AOS_REQ target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (transaction_id != target.transaction_id)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (purchase_token != target.purchase_token)			  )
			  return true;
		  

		  return false;
	  }


	  /// <summary>
	  /// Tags the packet as a request, passes Purchase_AOS_REQ to base.set, and sets each string to
	  /// empty text so a freshly built packet starts with no null strings.
	  /// </summary>
	  public P_Purchase_AOS_REQ()
		{
												_pk_type = tortenia._e_packet_type.Req;
				base.set(Purchase_AOS_REQ) ;
			transaction_id = "" ;
			product_id = "" ;
			purchase_token = "" ;
		} 
	  

	}// public class P_Purchase_AOS_REQ : tortenia.pk_encoder
}// public partial class PurchasePackets {
