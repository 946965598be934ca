/*
 * Holds the signed-in user's state as a singleton: profile fields, seven currency and ticket
 * balances, subscription info and country codes from an external API. Most of this lives in one
 * UserInfo2 object that Reset replaces, while the API country fields and c_key sit on the account
 * itself and survive Reset. Setters that change what the player sees dispatch EventRouter signals,
 * and profile and subscription changes are also sent over the table socket when NetworkBridge has
 * one. Login data enters through ApplyLoginResponse, balances go through StoreBalance keyed by
 * currency type, and SetProgress, called each tick, watches for the subscription to expire.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


public class UserAccount : Singleton2<UserAccount>, IProgressReceiver, IValidatable
{
	public bool IsProcessedLock()
	{
		return this._data._processed_lock;
	}

	public void SetProcessedLock(bool locked)
	{
		this._data._processed_lock = locked;
	}

	/// <summary>
	/// ApplyLoginResponse clears this once the login data has been applied.
	/// </summary>
	public bool SignUp { get; set; }

	/// <summary>
	/// Balances are seeded before any login, so every slot already has its type set and a zero
	/// value. c_key is generated once per instance, and Reset keeps it.
	/// </summary>
	public UserAccount()
	{
		this.init_balance();
		this.c_key = new RequestIdGenerator().GetText();
	}

	public UserAccount.E_GGPASS_ACCOUNT_TYPE GetGgpassAccountType()
	{
		return this._data._ggpass_account_type;
	}

	/// <summary>
	/// Enum.TryParse matches the member names exactly by default, and also accepts numeric strings
	/// such as "1". A null or unmatched string leaves the previously stored account type unchanged.
	/// </summary>
	private void GGPassAccountTypeStringToType(string type)
	{
		UserAccount.E_GGPASS_ACCOUNT_TYPE value;
		if (Enum.TryParse<UserAccount.E_GGPASS_ACCOUNT_TYPE>(type, out value))
		{
			this._data._ggpass_account_type = value;
		}
	}

	public string GetNftWalletAddress()
	{
		return this._data._nft_wallet_address;
	}

	public void SetNftWalletAddress(string address)
	{
		this._data._nft_wallet_address = address;
	}

	/// <summary>
	/// The balance slots are fixed by init_balance and StoreBalance: 0 tdollar, 1 jewel, 2
	/// stage_1_ticket, 3 stage_2_ticket, 4 stage_final_ticket, 5 live_ticket, 6 casino_chip. These
	/// getters read a slot directly.
	/// </summary>
	public long GetJewelBalance()
	{
		return this._data._balances[1].value;
	}

	public long GetTDollarBalance()
	{
		return this._data._balances[0].value;
	}

	public long GetLiveTicketBalance()
	{
		return this._data._balances[5].value;
	}

	public long GetRewardBalance(int targetIndex)
	{
		if (targetIndex < 1 || targetIndex >= 8)
		{
			return 1L;
		}
		if (targetIndex == 0)
		{
			return this._data._balances[3].value;
		}
		if (targetIndex == 1)
		{
			return this._data._balances[4].value;
		}
		return this._data._balances[0].value;
	}

	/// <summary>
	/// A targetIndex from 0 to 2 selects ticket slots 2 to 4, so GetTicketBalance(1) reads
	/// stage_2_ticket. Any other index returns 0 instead of throwing.
	/// </summary>
	public long GetTicketBalance(int targetIndex)
	{
		if (targetIndex < 0 || targetIndex >= 3)
		{
			return 0L;
		}
		if (targetIndex == 0)
		{
			return this._data._balances[2].value;
		}
		if (targetIndex == 1)
		{
			return this._data._balances[3].value;
		}
		return this._data._balances[4].value;
	}

	/// <summary>
	/// Sums the three stage-ticket slots (2, 3 and 4). Live tickets in slot 5 are not included.
	/// </summary>
	public long GetTotalTicketBalance()
	{
		return this._data._balances[2].value + this._data._balances[3].value + this._data._balances[4].value;
	}

	/// <summary>
	/// Uses the same index-to-slot mapping as GetTicketBalance but returns the slot's ticket_no.
	/// </summary>
	public int GetTicketNo(int targetIndex)
	{
		if (targetIndex < 0 || targetIndex >= 3)
		{
			return 0;
		}
		if (targetIndex == 0)
		{
			return this._data._balances[2].ticket_no;
		}
		if (targetIndex == 1)
		{
			return this._data._balances[3].ticket_no;
		}
		return this._data._balances[4].ticket_no;
	}

	/// <summary>
	/// This is the reverse lookup from a ticket number to its slot. Slots are checked in the order
	/// 2, 3, 4, so the first match wins. After init_balance every ticket_no is 0, so
	/// GetTicketType(0) returns stage_1_ticket.
	/// </summary>
	public ItemKind GetTicketType(int ticketNo)
	{
		if (this._data._balances[2].ticket_no == ticketNo)
		{
			return ItemKind.stage_1_ticket;
		}
		if (this._data._balances[3].ticket_no == ticketNo)
		{
			return ItemKind.stage_2_ticket;
		}
		if (this._data._balances[4].ticket_no == ticketNo)
		{
			return ItemKind.stage_final_ticket;
		}
		return ItemKind.none;
	}

	public long GetCasinoChipBalance()
	{
		return this._data._balances[6].value;
	}

	/// <summary>
	/// Both chip methods write slot 6 and dispatch UpdateCasinoChips with the resulting total under
	/// "casinoChips". Listeners therefore receive the new total, not the amount added.
	/// </summary>
	public void SetCasinoChips(long count)
	{
		this._data._balances[6].value = count;
		EventRouter.Dispatch(SignalNames.UpdateCasinoChips, new HSVariant2().SetLong("casinoChips", this._data._balances[6].value));
	}

	public void AddCasinoChips(long count)
	{
		this._data._balances[6].value += count;
		EventRouter.Dispatch(SignalNames.UpdateCasinoChips, new HSVariant2().SetLong("casinoChips", this._data._balances[6].value));
	}

	/// <summary>
	/// SetJewel and AddJewel refresh the lobby top bar directly when one exists in the scene. They
	/// then dispatch UpdateDai with the new jewel total.
	/// </summary>
	public void SetJewel(long amount)
	{
		this._data._balances[1].value = amount;
		if (UnityEngine.Object.FindObjectOfType<RALVEREL.GGLobbyTopBar>() != null)
		{
			UnityEngine.Object.FindObjectOfType<RALVEREL.GGLobbyTopBar>().UpdateDiamond();
		}
		EventRouter.Dispatch(SignalNames.UpdateDai, new HSVariant2().SetLong("dai", this._data._balances[1].value));
	}

	public void AddJewel(long amount)
	{
		this._data._balances[1].value += amount;
		if (UnityEngine.Object.FindObjectOfType<RALVEREL.GGLobbyTopBar>() != null)
		{
			UnityEngine.Object.FindObjectOfType<RALVEREL.GGLobbyTopBar>().UpdateDiamond();
		}
		EventRouter.Dispatch(SignalNames.UpdateDai, new HSVariant2().SetLong("dai", this._data._balances[1].value));
	}

	public UserInfo2 Data
	{
		get
		{
			return this._data;
		}
	}

	/// <summary>
	/// UpdateSubscription runs on the old data first, so it dispatches UpdateMembership and, if a
	/// socket is open, sends a subscription update with no membership. Only then is the data
	/// replaced and the balance slots rebuilt. API country fields and c_key are left as they are.
	/// </summary>
	public void Reset()
	{
		this.UpdateSubscription(ProductKind2.none, TicketTier.none, 0L, "", "", false);
		this._data = new UserInfo2();
		this._referrerId = string.Empty;
		this.init_balance();
	}

	/// <summary>
	/// Fills slots 0 to 6 with fresh entries, each holding its fixed currency type, a value of 0
	/// and a ticket_no of 0. StoreBalance depends on this layout.
	/// </summary>
	private void init_balance()
	{
		for (int i = 0; i < 7; i++)
		{
			this._data._balances[i] = new ClubPackets._s_balance();
			switch (i)
			{
			case 0:
				this._data._balances[i].curr_ty = ItemKind.tdollar;
				break;
			case 1:
				this._data._balances[i].curr_ty = ItemKind.jewel;
				break;
			case 2:
				this._data._balances[i].curr_ty = ItemKind.stage_1_ticket;
				break;
			case 3:
				this._data._balances[i].curr_ty = ItemKind.stage_2_ticket;
				break;
			case 4:
				this._data._balances[i].curr_ty = ItemKind.stage_final_ticket;
				break;
			case 5:
				this._data._balances[i].curr_ty = ItemKind.live_ticket;
				break;
			case 6:
				this._data._balances[i].curr_ty = ItemKind.casino_chip;
				break;
			}
			this._data._balances[i].value = 0L;
			this._data._balances[i].ticket_no = 0;
		}
	}

	public void SetOtpLoginSessionKey(string key)
	{
		this._data._otp_login_session_key = key;
	}

	public void SetUserNo(long user_no)
	{
		this._data._userNo = user_no;
	}

	/// <summary>
	/// Every call also passes the id to AnalyticsManager.Init.
	/// </summary>
	public void SetUserId(string id)
	{
		this._data._user_ID = id;
		Singleton2<AnalyticsManager>.Instance.Init(id);
	}

	/// <summary>
	/// Stores the name, signals UpdateMyProfile and, when a socket is available, sends the nickname
	/// together with the current avatar URL. It passes true as SendPacket's second argument, where
	/// UpdateNickname, ChangeAvatarImage and UpdateAvatarUrl pass false.
	/// </summary>
	public void SetNickname(string newNickname)
	{
		this._data._nickname = newNickname;
		this.PublishProfileUpdate();
		ITableClient socket;
		if (NetworkBridge.TryGetSocket(out socket))
		{
			socket.SendPacket<PacketIds.ProfileUpdateRequest>(new PacketIds.ProfileUpdateRequest
			{
				nickname = this.GetNickname(),
				avatarImageName = this.GetAvatarUrl()
			}, true);
		}
	}

	public void UpdateNickname(string newNickname)
	{
		this._data._nickname = newNickname;
		this.PublishProfileUpdate();
		ITableClient socket;
		if (NetworkBridge.TryGetSocket(out socket))
		{
			socket.SendPacket<PacketIds.ProfileUpdateRequest>(new PacketIds.ProfileUpdateRequest
			{
				nickname = this.GetNickname(),
				avatarImageName = this.GetAvatarUrl()
			}, false);
		}
	}

	/// <summary>
	/// string.Equals compares ordinally and case-sensitively, and two nulls count as equal.
	/// </summary>
	public bool IsNickname(string nickname)
	{
		return string.Equals(nickname, this._data._nickname);
	}

	public void SetEmail(string email)
	{
		this._data._email = email;
	}

	/// <summary>
	/// Writes only the avatar fields. Unlike ChangeAvatarImage, it sends no signal and no packet.
	/// </summary>
	public void SetAvatar(int avatarId, string avatarUrl, AvatarKind type)
	{
		this._data._avatarData.avatarId = avatarId;
		this._data._avatarData.avatarUrl = avatarUrl;
		this._data._avatarData.avatarType = type;
	}

	/// <summary>
	/// Goes through the same steps as UpdateAvatarUrl: store the URL, signal the profile update,
	/// and send the nickname and URL if a socket exists.
	/// </summary>
	public void ChangeAvatarImage(string imagePath)
	{
		this._data._avatarData.avatarUrl = imagePath;
		this.PublishProfileUpdate();
		ITableClient socket;
		if (NetworkBridge.TryGetSocket(out socket))
		{
			socket.SendPacket<PacketIds.ProfileUpdateRequest>(new PacketIds.ProfileUpdateRequest
			{
				nickname = this.GetNickname(),
				avatarImageName = this.GetAvatarUrl()
			}, false);
		}
	}

	/// <summary>
	/// Does nothing while TableManager reports any tables, or when no restore image name is stored.
	/// </summary>
	public void RestoreAvatarImage()
	{
		if (Singleton2<TableManager>.Instance.Count != 0)
		{
			return;
		}
		if (!string.IsNullOrEmpty(this._data._restoreAvatarImageName))
		{
			this.ChangeAvatarImage(this._data._restoreAvatarImageName);
		}
	}

	public void UpdateAvatarUrl(string imagePath)
	{
		this._data._avatarData.avatarUrl = imagePath;
		this.PublishProfileUpdate();
		ITableClient socket;
		if (NetworkBridge.TryGetSocket(out socket))
		{
			socket.SendPacket<PacketIds.ProfileUpdateRequest>(new PacketIds.ProfileUpdateRequest
			{
				nickname = this.GetNickname(),
				avatarImageName = this.GetAvatarUrl()
			}, false);
		}
	}

	/// <summary>
	/// The comparison is ordinal and case-sensitive, so "A.png" and "a.png" count as changed.
	/// </summary>
	public bool IsAvatarUrlChanged(string imagePath)
	{
		return this.GetAvatarUrl() != imagePath;
	}

	public void PublishProfileUpdate()
	{
		EventRouter.Dispatch(SignalNames.UpdateMyProfile, null);
	}

	/// <summary>
	/// UpdateNickname runs before SetAvatar, so any profile packet it sends carries the avatar URL
	/// from before this login. UpdateSubscription also dispatches a signal and may send a packet.
	/// </summary>
	public void ApplyLoginResponse(ProfileMessages.P_CONN_Login_V2_RES response)
	{
		this.SetOtpLoginSessionKey(response.otp_login_session_key);
		this.SetUserNo(response.UserData.user_no);
		this.SetUserId(response.UserData.user_id);
		this.UpdateNickname(response.UserData.nickname);
		this.SetCountryCode(response.UserData.country_code);
		this.SetAvatar(response.UserData.avatar_id, response.UserData.avatar_url, response.UserData.avatar_ty);
		this.SetEmail(response.email);
		this.UpdateSubscription(response.membership_ty, response.membership, response.membership_expire, response.membership_product_id, response.sbsc_purchased_token, response.sbsc_auto_renew_cancel);
		this.UpdateBalances(ref response.balances);
		this.GGPassAccountTypeStringToType(response.ggpass_account_type);
		if (this.SignUp)
		{
			this.SignUp = false;
		}
	}

	/// <summary>
	/// Stores a single entry by its currency type and signals UpdateBalance once.
	/// </summary>
	public void UpdateBalance(ClubPackets._s_balance v)
	{
		this.StoreBalance(v);
		EventRouter.Dispatch(SignalNames.UpdateBalance, null);
	}

	/// <summary>
	/// A null or empty list returns without storing anything and without a signal. Otherwise each
	/// entry is stored in order, so a later entry of the same type overwrites an earlier one, and a
	/// single UpdateBalance signal follows. The ref list is never reassigned.
	/// </summary>
	public void UpdateBalances(ref List<ClubPackets._s_balance> blist)
	{
		if (blist == null || blist.Count == 0)
		{
			return;
		}
		for (int i = 0; i < blist.Count; i++)
		{
			this.StoreBalance(blist[i]);
		}
		EventRouter.Dispatch(SignalNames.UpdateBalance, null);
	}

	/// <summary>
	/// Replaces the entire slot entry, ticket_no included, without signalling. Unknown currency
	/// types are logged and dropped, so callers must dispatch UpdateBalance themselves.
	/// </summary>
	public void StoreBalance(ClubPackets._s_balance bal)
	{
		switch (bal.curr_ty)
		{
		case ItemKind.tdollar:
			this._data._balances[0] = bal;
			return;
		case ItemKind.jewel:
			this._data._balances[1] = bal;
			return;
		case ItemKind.stage_1_ticket:
			this._data._balances[2] = bal;
			return;
		case ItemKind.stage_2_ticket:
			this._data._balances[3] = bal;
			return;
		case ItemKind.stage_final_ticket:
			this._data._balances[4] = bal;
			return;
		case ItemKind.live_ticket:
			this._data._balances[5] = bal;
			return;
		case ItemKind.casino_chip:
			this._data._balances[6] = bal;
			return;
		default:
			Logger.LogError("balance", string.Format("no process. type:{0}", bal.curr_ty), new object[0]);
			return;
		}
	}

	/// <summary>
	/// A none type or an expire_dt that TimeHelpers treats as expired clears the subscription.
	/// Otherwise the existing info is reused or created, then overwritten. UpdateMembership is
	/// dispatched either way. The packet reflects the stored result, so a cleared subscription
	/// sends membership_ty none with the other fields at their defaults.
	/// </summary>
	public void UpdateSubscription(ProductKind2 membershipType, TicketTier membership = TicketTier.none, long expire_dt = 0L, string product_id = "", string purchase_token = "", bool is_auto_renew_cancel = false)
	{
		if (membershipType == ProductKind2.none || TimeHelpers.IsExpired(expire_dt))
		{
			this._data._subscription_info = null;
		}
		else
		{
			if (this._data._subscription_info == null)
			{
				this._data._subscription_info = new MembershipInfo2();
			}
			this._data._subscription_info.SetMembershipDetails(membershipType, membership, expire_dt, product_id, purchase_token, is_auto_renew_cancel);
		}
		EventRouter.Dispatch(SignalNames.UpdateMembership, null);
		ITableClient socket;
		if (NetworkBridge.TryGetSocket(out socket))
		{
			PacketIds.SubscriptionUpdateRequest request = new PacketIds.SubscriptionUpdateRequest();
			request.membership_ty = ((this._data._subscription_info == null) ? ProductKind2.none : this._data._subscription_info.membership_ty);
			if (this._data._subscription_info != null)
			{
				request.membership = this._data._subscription_info.membership;
				request.expire_dt = this._data._subscription_info.expire_dt;
				request.product_id = this._data._subscription_info.product_id;
				request.purchase_token = this._data._subscription_info.purchase_token;
				request.is_auto_renew_cancel = this._data._subscription_info.is_auto_renew_cancel;
			}
			socket.SendPacket<PacketIds.SubscriptionUpdateRequest>(request, false);
		}
	}

	public MembershipInfo2 GetSubscriptionInfo()
	{
		if (this._data == null)
		{
			return null;
		}
		return this._data._subscription_info;
	}

	/// <summary>
	/// Expiry is checked on each read, so stored but expired info reports none here even before
	/// SetProgress clears it.
	/// </summary>
	public TicketTier GetActiveMembership()
	{
		if (this._data == null)
		{
			return TicketTier.none;
		}
		if (this._data._subscription_info == null)
		{
			return TicketTier.none;
		}
		if (this._data._subscription_info.IsMembershipExpired())
		{
			return TicketTier.none;
		}
		return this._data._subscription_info.membership;
	}

	/// <summary>
	/// Follows the same none rules as GetActiveMembership, but returns the product kind.
	/// </summary>
	public ProductKind2 GetCurrentMembership()
	{
		if (this._data == null)
		{
			return ProductKind2.none;
		}
		if (this._data._subscription_info == null)
		{
			return ProductKind2.none;
		}
		if (this._data._subscription_info.IsMembershipExpired())
		{
			return ProductKind2.none;
		}
		return this._data._subscription_info.membership_ty;
	}

	/// <summary>
	/// With no subscription, any pending timer is dropped. Otherwise the timer is armed for the
	/// seconds until MembershipStatus's expire date plus one; for example, an expiry 30 seconds
	/// away gives 31 seconds. If that time has already passed, no timer is made and the next tick
	/// tries again. When the timer fires, the store is reset and re-initialized, the server is
	/// asked to check expiry, and the timer is cleared so the next tick rebuilds it.
	/// </summary>
	public void SetProgress(float deltaTime)
	{
		if (this._data._subscription_info == null)
		{
			if (this._expireTimer != null)
			{
				this._expireTimer = null;
			}
			return;
		}
		if (this._expireTimer == null)
		{
			float num = (float)(TimeHelpers.UnixToLocalDate(MembershipStatus.GetExpireDate(), true) - DateTime.Now).TotalSeconds + 1f;
			if (num > 0f)
			{
				this._expireTimer = new CooldownTimer(num, true, true);
				this._expireTimer.RestartNow();
				return;
			}
		}
		else if (this._expireTimer.IsExpired())
		{
			Singleton2<PurchaseManager>.Instance.Reset();
			Singleton2<PurchaseManager>.Instance.InitializeStore();
			NetworkHub.Sender.CheckMembershipExpire();
			this._expireTimer = null;
		}
	}

	/// <summary>
	/// The API country setters store their values on the account rather than in the data object, so
	/// Reset does not clear them.
	/// </summary>
	public void SetApiCountryCode(string code)
	{
		this._api_country_code = code;
	}

	public void SetCountryCodeFullName(string fullName)
	{
		this._api_country_code_fullname = fullName;
	}

	public void SetCountryStateCode(string stateCode)
	{
		this._api_country_state_code = stateCode;
	}

	public void SetCountrySubdivision(string subdivisionName, string subdivisionCode)
	{
		this._api_country_subdivision = subdivisionName;
		this._api_country_subdivision_code = subdivisionCode;
	}

	/// <summary>
	/// This is the login country code kept in the data object, separate from the API country code.
	/// </summary>
	public void SetCountryCode(string code)
	{
		this._data._country_code = code;
	}

	public long GetUserNo()
	{
		return this._data._userNo;
	}

	public string GetUserId()
	{
		return this._data._user_ID;
	}

	public string GetOtpLoginSessionKey()
	{
		return this._data._otp_login_session_key;
	}

	public string GetNickname()
	{
		return this._data._nickname;
	}

	public string GetEmail()
	{
		return this._data._email;
	}

	public string GetCountryCode()
	{
		return this._data._country_code;
	}

	public string GetApiCountryCode()
	{
		return this._api_country_code;
	}

	public string GetCountryCodeFullName()
	{
		return this._api_country_code_fullname;
	}

	public string GetCountryStateCode()
	{
		return this._api_country_state_code;
	}

	public string GetCountrySubdivision()
	{
		return this._api_country_subdivision;
	}

	public string GetAvatarUrl()
	{
		return this._data._avatarData.avatarUrl;
	}

	public AvatarKind GetAvatarType()
	{
		return this._data._avatarData.avatarType;
	}

	/// <summary>
	/// Requires an exact, case-sensitive match with "US", "AU" or "CA", so "us" returns false.
	/// </summary>
	public bool IsSupportedCountry(string code)
	{
		return false || "US" == code || "AU" == code || "CA" == code;
	}

	public string c_key { get; private set; }

	public string _api_country_code = string.Empty;

	public string _api_country_code_fullname = string.Empty;

	public string _api_country_state_code = string.Empty;

	public string _api_country_subdivision = string.Empty;

	public string _api_country_subdivision_code = string.Empty;

	private UserInfo2 _data = new UserInfo2();

	private string _referrerId = string.Empty;

	private CooldownTimer _expireTimer;

	public string ReferrerId
	{
		get 
		{
			return _referrerId;
		}
		set
		{ 
			// Strips every non-digit and keeps the result only if exactly eight digits remain.
			// "12-34-5678" becomes "12345678", while "1234" or nine digits store an empty string.
			// A null value throws from Regex.Replace.
			string numberOnly = Regex.Replace(value, "[^0-9]", "");
			_referrerId = numberOnly.Length == 8 ? numberOnly : string.Empty;
		}
	}

	public bool ReferrerReceived = false;

	/// <summary>
	/// GGPassAccountTypeStringToType parses server strings against these exact member names.
	/// </summary>
	public enum E_GGPASS_ACCOUNT_TYPE
	{
		NONE,
		SPONSORED_PRO,
		REAL_NAME
	}
}
