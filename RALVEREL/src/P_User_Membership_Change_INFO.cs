/*
 * Describes a change to a user's membership: the purchase record, membership kind, product id,
 * update-notice kind, an auto-renew-cancel flag and a list of ints. The constructor fills every
 * reference field, so a new instance starts with a non-null PurchaseInfo, product_id and list. The
 * comparison methods check PurchaseInfo first, through either CompareSubscriptionAllFields or
 * IsEquivalentTo on ClubPackets.P_Purchase_Subscription. They then check the scalar fields in
 * declaration order and return at the first field that decides the answer.
 */
using System;
using System.Collections.Generic;


public partial class ProfileMessages
{
	[Serializable]
	public partial class P_User_Membership_Change_INFO : tortenia.pk_encoder
	{
		/// <summary>
		/// Nested purchase record; comparisons delegate to its own methods and pass deep through
		/// unchanged.
		/// </summary>
		public ClubPackets.P_Purchase_Subscription PurchaseInfo;
		public ProductKind2 membership_ty; // 맴버쉽 타입
		public string product_id; // 상품 id
		public MembershipAction sbsc_update_noti; // 구독 갱신 통보 타입
		public bool auto_renew_cancel;
		/// <summary>
		/// Created empty in the constructor; none of the comparison methods here read it.
		/// </summary>
		public List<System.Int32> unreg_tour_list;

		public P_User_Membership_Change_INFO()
		{
			// Marks the packet as the Info kind and passes the User_Membership_Change_INFO
			// constant to set.
			_pk_type = tortenia._e_packet_type.Info;
			set(ProfileMessages.User_Membership_Change_INFO);
			// PurchaseInfo is built here because every comparison calls a method on it without
			// checking this side for null.
			PurchaseInfo = new ClubPackets.P_Purchase_Subscription();
			product_id = "";
			unreg_tour_list = new List<int>();
		}
	
		/// <summary>
		/// Null gives false. Otherwise this returns true only when the purchase record passes
		/// CompareSubscriptionAllFields and membership_ty, product_id, sbsc_update_noti and
		/// auto_renew_cancel all match.
		/// </summary>
		public bool IsSameMembership(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			// other.PurchaseInfo is passed by ref, so the callee is able to replace that field on
			// other. If the records differ, the scalar fields are never examined.
			if (!PurchaseInfo.CompareSubscriptionAllFields(ref other.PurchaseInfo, deep)) return false;
			if (membership_ty != other.membership_ty) return false;
			if (product_id != other.product_id) return false;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return true;
		}
	
		public bool DiffersInMembership(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return true;
			if (sbsc_update_noti != other.sbsc_update_noti) return true;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return false;
		}
	
		public bool MembershipMatchesLoose(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return true;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return false;
		}
	
		public bool MembershipDiffersNullable(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return false;
			if (product_id != other.product_id) return false;
			if (sbsc_update_noti != other.sbsc_update_noti) return true;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return false;
		}
	
		/// <summary>
		/// For a non-null other, this is the inverse of IsSameMembership: the first differing
		/// field, checked in the same order, returns true. A null other returns false, just as
		/// IsSameMembership does.
		/// </summary>
		public bool HasMembershipChange(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			// Uses the same nested comparison as IsSameMembership, so the two methods agree on
			// what counts as a changed purchase record.
			if (!PurchaseInfo.CompareSubscriptionAllFields(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return true;
			if (sbsc_update_noti != other.sbsc_update_noti) return true;
			// When every compared field matches, the method falls through to false;
			// unreg_tour_list differences do not count as a change.
			if (auto_renew_cancel != other.auto_renew_cancel) return true;
			return false;
		}
	
		public bool MembershipMatchesStrict(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return false;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return true;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return true;
		}
	
		public bool MembershipDiffersLoose(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return false;
			if (product_id != other.product_id) return false;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return true;
			return false;
		}
	
		public bool MembershipNullSafe(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return true;
			if (membership_ty != other.membership_ty) return false;
			if (product_id != other.product_id) return false;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return true;
			return true;
		}
	
		public bool MembershipGuardCheck(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return true;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return false;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return true;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return true;
		}
	
		public bool MembershipEqualOrNull(ref ProfileMessages.P_User_Membership_Change_INFO other, bool deep = false)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!PurchaseInfo.IsEquivalentTo(ref other.PurchaseInfo, deep)) return false;
			if (membership_ty != other.membership_ty) return true;
			if (product_id != other.product_id) return false;
			if (sbsc_update_noti != other.sbsc_update_noti) return false;
			if (auto_renew_cancel != other.auto_renew_cancel) return false;
			return true;
		}
	}
}
