/*
 * Provides the wire encoding for a purchase-subscription response with the fields err_cd,
 * platform, product_id, buy_ty and sbsc_purchase_key. WriteContent sends them in that order, with
 * err_cd as an int and the two enums platform and buy_ty as single bytes. ReadContent decodes the
 * same order against one shared offset. It rejects the packet on the first failing read, or when
 * the offset ends past the buffer. The constructor tags the packet as a response and sets both
 * strings to empty text.
 */
using System.Collections;

public partial class PurchasePackets {

	public partial class P_Purchase_Subscription_Step1_RES : tortenia.pk_encoder
	{
		
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			if(!tortenia.pk_encoder.write_int(l_publish_barrage_req_buffer,((int)err_cd)))
				return false; 
			
			// platform goes out as one byte through the (byte) cast, so its value must fit in a
			// byte to come back unchanged through read_byte<ClientPlatform>.
			if(!tortenia.pk_encoder.write_byte(l_publish_barrage_req_buffer,((byte)platform)))
				return false; 
			
			if(!tortenia.pk_encoder.write_string(l_publish_barrage_req_buffer,product_id))
				return false; 
			
			// buy_ty is also narrowed to one byte and has the same limit.
			if(!tortenia.pk_encoder.write_byte(l_publish_barrage_req_buffer,((byte)buy_ty)))
				return false; 
			
			if(!tortenia.pk_encoder.write_string(l_publish_barrage_req_buffer,sbsc_purchase_key))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  /// <summary>
	  /// The field order mirrors WriteContent exactly: int, byte, string, byte, string. Each typed
	  /// read takes the shared offset by reference. Inserting or reordering a field here without
	  /// the same change in WriteContent therefore shifts every later field.
	  /// </summary>
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_byte<ClientPlatform>(ref platform, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_string(ref product_id, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_byte<MembershipChangeType>(ref buy_ty, buffer, ref read_offset))
			  return false; 
		  
		  if(!tortenia.pk_encoder.read_string(ref sbsc_purchase_key, buffer, ref read_offset))
			  return false; 
		  

		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  public bool IsDifferentAtCode( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (platform != target.platform)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return false;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAtKey( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (platform != target.platform)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return true;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return true;
		  

		  return false;
	  }

	  /// <summary>
	  /// True only when target is non-null and all five fields match, with strings compared by
	  /// text. Any single difference returns false at that field.
	  /// </summary>
	  public bool IsSameAsAll( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (platform != target.platform)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return false;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAfterCode( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (platform != target.platform)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return true;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return true;
		  

		  return false;
	  }

	  public bool IsDifferentAfterPlatform( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  
		  if(
			  (platform != target.platform)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return true;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return true;
		  

		  return true;
	  }

	  /// <summary>
	  /// Only a null target or a differing err_cd gives true. Once err_cd matches, every later
	  /// check returns false, so the other four fields never change the result.
	  /// </summary>
	  public bool IsDifferentBeforeKey( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (platform != target.platform)			  )
			  return false;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return false;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return false;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return false;
		  

		  return false;
	  }

	  /// <summary>
	  /// True when any of the first four fields differ. sbsc_purchase_key never makes the result
	  /// true, so two packets that differ only in that key give false.
	  /// </summary>
	  public bool IsDifferentAtProduct( ref P_Purchase_Subscription_Step1_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  
		  if(
			  (platform != target.platform)			  )
			  return true;
		  
		  if(
			  (product_id != target.product_id)			  )
			  return true;
		  
		  if(
			  (buy_ty != target.buy_ty)			  )
			  return true;
		  
		  if(
			  (sbsc_purchase_key != target.sbsc_purchase_key)			  )
			  return false;
		  

		  return false;
	  }


	  /// <summary>
	  /// Sets the response tag and passes Purchase_Subscription_Step1_RES to base.set. The empty
	  /// strings mean both string fields start non-null, while err_cd and the two enums stay at
	  /// their zero values.
	  /// </summary>
	  public P_Purchase_Subscription_Step1_RES()
		{
												_pk_type = tortenia._e_packet_type.Res;
				base.set(Purchase_Subscription_Step1_RES) ;
			product_id = "" ;
			sbsc_purchase_key = "" ;
		} 
	  

	}// public partial class P_Purchase_Subscription_Step1_RES : tortenia.pk_encoder
}// public partial class PurchasePackets {
