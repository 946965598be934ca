/*
 * Shows one member row with avatar, chip amount and an optional club name, filled from a
 * serializable ItemData. SetData keeps the user number and chip count for later queries, pushes
 * the profile fields into the avatar widget, and, if a select toggle is assigned, checks it and
 * wires its click to the supplied action. ItemDataComparer gives value equality on user number
 * plus user id, so ItemData can be deduplicated in hash sets or with Distinct.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
    public class CreditItem : MonoBehaviour
    {
        [SerializeField]
        private UIAvatar _avatarUi;

        [SerializeField]
        private Text _chipText;

        [SerializeField]
        private Text _clubName;

        [SerializeField]
        private CheckButtonEffectEx _selectToggle;

        public long Id { get; private set; }

        public long UserChip { get; private set; }

        /// <summary>
        /// A row with no toggle assigned always counts as selected.
        /// </summary>
        public bool IsSelect => _selectToggle == null || _selectToggle.IsCheck();

        public void SetData(ItemData data, UnityAction selectAction)
        {
            Id = data._userNo;
            UserChip = data._userChip;
            _avatarUi.SetProfileImage(new ProfileImage(data._avatar, data._userMembership));
            _avatarUi.SetNickName(data._userName);
            _avatarUi.SetCountryCode(data._userCountry);
            _avatarUi.SetRole(data._userRole);
            _avatarUi.SetUid(data._userId);
            _chipText.text = NumberFormatting.FormatClubChip(data._clubNo, data._userChip, ScalingMode.Auto);
            if (UnityExtensions.IsValid(_selectToggle))
            {
                // Each SetData call checks the toggle again. Assigning the callback replaces any
                // earlier handler rather than adding to it, and the check state passed to the
                // handler is ignored.
                _selectToggle.SetCheck(true);
                _selectToggle._callback_click = (check) => selectAction();
            }

            // A blank club name leaves the label as it was.
            if (_clubName && !string.IsNullOrWhiteSpace(data._clubName))
            {
                _clubName.text = data._clubName;
            }
        }

        [Serializable]
        public class ItemData
        {
            public int _clubNo;
            public long _userNo;
            public long _userChip;
            public TicketTier _userMembership;
            public string _userName;
            public string _userId;
            public PokerPackets2.P_AVATAR _avatar;
            public string _userRole;
            public string _userCountry;
            public string _clubName;

            public class ItemDataComparer : IEqualityComparer<ItemData>
            {
                public bool Equals(ItemData left, ItemData right)
                {
                    if (ReferenceEquals(left, right))
                        return true;

                    if (left == null || right == null)
                        return false;

                    // Strings compare by value with ==, so two items with null ids and the same
                    // user number are equal.
                    return left._userNo == right._userNo && left._userId == right._userId;
                }

                public int GetHashCode(ItemData data)
                {
                    if (data == null)
                        return 0;

                    var idHash = data._userId == null ? 0 : data._userId.GetHashCode();
                    // Uses the same two fields as Equals, so equal items hash equally; a null id
                    // contributes 0 to the XOR.
                    return idHash ^ data._userNo.GetHashCode();
                }
            }
        }
    }
}
