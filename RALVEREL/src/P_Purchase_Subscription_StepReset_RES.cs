/*
 * Defines a response packet that holds just an ErrorCode2. WriteContent sends it as its int value,
 * and ReadContent turns it back into ErrorCode2 at the shared offset. ReadContent also fails when
 * the offset ends past the buffer. The constructor tags the packet as a response under
 * Purchase_Subscription_StepReset_RES and leaves err_cd at the value for 0.
 */
using System.Collections;

public partial class PurchasePackets {

	[System.Serializable]
	public class P_Purchase_Subscription_StepReset_RES : tortenia.pk_encoder
	{
		public ErrorCode2 err_cd;
		
		
		public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)
		{
			
			// The enum travels as its integer value, so ReadContent must use read_int to match.
			if(!tortenia.pk_encoder.write_int(l_publish_barrage_req_buffer,((int)err_cd)))
				return false; 
			

			return true;
		}// public override bool WriteContent(ArrayList l_publish_barrage_req_buffer)


	  
	  public override bool ReadContent(byte[] buffer, ref int read_offset)
	  {
		  
		  if(!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, buffer, ref read_offset))
			  return false; 
		  

		  if(buffer.Length < read_offset)
			  return false;

		  return true;
	  }// public override bool ReadContent(byte[] buffer, ref int read_offset)
	  
	  
	  /// <summary>
	  /// Full equality on the one field: false for a null target or a different code.
	  /// </summary>
	  public bool IsSameAllFields( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtFlag( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  

		  return true;
	  }

	  /// <summary>
	  /// Gives the same result as IsSameAllFields.
	  /// </summary>
	  public bool IsSameAsAll( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtCode( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return false;
	  }

	  /// <summary>
	  /// Also gives the same result as IsSameAllFields: false for a null target or a differing
	  /// err_cd.
	  /// </summary>
	  public bool IsSameAllExceptFlag( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsDifferentAtCode( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsDifferentAfterPlatform( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return true;
	  }

	  public bool IsSameAtCodeOnly( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return true;
		  

		  return true;
	  }

	  public bool IsSameAtPlatform( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return false;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return false;
	  }

	  public bool IsDifferentAtNothing( ref P_Purchase_Subscription_StepReset_RES target, bool exactly_key_search = false)
	  {
		  if(target == null)
			  return true;
		  
		  if(
			  (err_cd != target.err_cd)			  )
			  return false;
		  

		  return true;
	  }


	  /// <summary>
	  /// Sets the response tag and identifier; err_cd keeps its zero default until it is set or
	  /// read.
	  /// </summary>
	  public P_Purchase_Subscription_StepReset_RES()
		{
												_pk_type = tortenia._e_packet_type.Res;
				base.set(Purchase_Subscription_StepReset_RES) ;
		} 
	  

	}// public class P_Purchase_Subscription_StepReset_RES : tortenia.pk_encoder
}// public partial class PurchasePackets {
