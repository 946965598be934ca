/*
 * Builds the picture descriptor for a user or club from many packet shapes. Each typed constructor
 * passes its URL and avatar kind to SetProperties, which picks an addressable key or a full URL as
 * ImageName and then assigns Membership. The Membership setter derives the Avatar tier. An NFT
 * avatar kind sets Avatar to Nft before Membership is assigned, and the setter leaves Nft
 * untouched, so tier mapping applies only to non-NFT pictures.
 */
using System;
using System.Linq;

 using Loxodon.Framework.Binding;
 using Loxodon.Framework.Interactivity;

using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.Events;
using RALVEREL;

public class ProfileImage
    {
        public const string ImageNameBlocked = "ggi_BlockAvatar";
        public const string ImageNameInbox = "ggi_alrano_inbox_icon";
        
        public string ImageName { get; private set; }
        private TicketTier _membership;
        public MembershipTier Avatar { get; private set; }

        #region Constructors
        public ProfileImage(PokerPackets2.P_CLUB_USER_DATA data, TicketTier membership)
        {
            SetProperties(data.avatar_url, data.avatar_ty, membership);
        }

        public ProfileImage(PokerPackets2.P_CLUB_VIEW_USER_DATA data, TicketTier membership)
        {
            SetProperties(data.avatar_url, data.avatar_ty, membership);
        }

        public ProfileImage(PokerPackets2.P_AVATAR data, TicketTier membership)
        {
            SetProperties(data.url, data.AvatarType, membership);
        }

		public ProfileImage(PokerPackets2.P_Other_User_Data data, TicketTier membership)
		{
			SetProperties(data.avatar_url, data.avatar_ty, membership);
		}

		public ProfileImage(PokerPackets2.P_User_Data data, TicketTier membership)
		{
			SetProperties(data.avatar_url, data.avatar_ty, membership);
		}

		public ProfileImage(PokerPackets2.P_User_Data_A data, TicketTier membership)
		{
			SetProperties(data.avatar_url, data.avatar_ty, membership);
		}

		public ProfileImage(RALVEREL.CyveRel.Avatar.AvatarUpdateData data, TicketTier membership)
		{
			SetProperties(data.avatarUrl, data.avatarType, membership);
		}

		/// <summary>
		/// img_prev carries the avatar kind as decimal text. int.Parse throws on null or
		/// non-numeric text, and the value is narrowed to byte before the enum cast, so "2" becomes
		/// kind 2.
		/// </summary>
		public ProfileImage(ClubPackets.P_Inbox_Club_info data, TicketTier membership)
        {
            SetProperties(data.img, (AvatarKind)(byte)int.Parse(data.img_prev), membership);
        }

        /// <summary>
        /// A null packet returns early, which leaves ImageName null and Membership unassigned, the
        /// same as the parameterless constructor.
        /// </summary>
        public ProfileImage(PokerPackets.P_AVATAR data, TicketTier membership)
        {
            if (data == null)
                return;

            SetProperties(data.url, data.Type, membership);
        }
        
        /// <summary>
        /// Unlike SetProperties, this path skips the '^' substitution and never sets Avatar to Nft.
        /// A path such as "a/b/key" becomes "key" only when that last segment is a known
        /// addressable key; otherwise the whole path is kept.
        /// </summary>
        public ProfileImage(string path, TicketTier membership)
		{
			if (string.IsNullOrWhiteSpace(path))
				ImageName = "ggi_avata_default";
			else
			{
				var getLast = path.Split('/').Last();
                ImageName = ClubImageExtensions.HasAddressableKey(getLast) ? getLast : path;
			}

			Membership = membership;
		}
        
		/// <summary>
		/// Any non-blank path is kept verbatim, with no addressable-key lookup.
		/// </summary>
		public ProfileImage(string path, TicketTier membership, bool isPortrait)
		{
			if (string.IsNullOrWhiteSpace(path))
				ImageName = "ggi_avata_default";
			else
			{
				ImageName = path;
			}

			Membership = membership;
		}

		#endregion

		/// <summary>
		/// A blank or whitespace path falls back to the default avatar name. Otherwise the last '/'
		/// segment is used if it is a known addressable key. If it is not, every '^' in the path is
		/// replaced with the avatar URL domain, so "^/u/7.png" becomes that domain followed by
		/// "/u/7.png".
		/// </summary>
		public void SetProperties(string path, AvatarKind type, TicketTier membership)
		{
			if (string.IsNullOrWhiteSpace(path))
				ImageName = "ggi_avata_default";
			else
			{
				var getLast = path.Split('/').Last();

				ImageName = ClubImageExtensions.HasAddressableKey(getLast) ? getLast : path.Replace("^", ApiClient.Domains.AvatarUrl.ToString());
			}

			// Avatar must be set before Membership below, because the setter checks for Nft. A
			// non-NFT kind leaves Avatar as it was.
			if (type == AvatarKind.nft)
			    Avatar = MembershipTier.Nft;

			Membership = membership;
		}

		public TicketTier Membership
        {
            get { return _membership; }
            set
            {
                _membership = value;

                // No shown code moves Avatar back once it is Nft, so later Membership changes only
                // update _membership.
                if (Avatar != MembershipTier.Nft)
                {
                    switch (Membership)
                    {
                        // Any tier other than standard or platinum maps to Basic.
                        default:
                            Avatar = MembershipTier.Basic;
                            break;
                        case TicketTier.standard:
                            Avatar = MembershipTier.Standard;
                            break;
                        case TicketTier.platinum:
                            Avatar = MembershipTier.Platinum;
                         break; 
                    }
                }
            }
        }

        #region Null Constructors.

        /// <summary>
        /// Leaves ImageName null and Avatar at its enum default.
        /// </summary>
        public ProfileImage()
        {

        }

        #endregion
    }
