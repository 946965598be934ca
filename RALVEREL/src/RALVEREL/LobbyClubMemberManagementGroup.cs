/*
 * Drives the rows of a club member management panel: each SetUI* method asks a ClubPermissions
 * check, given the viewer's role (myRole), the target member's role and an isEditable flag,
 * whether its row is shown, and on the shown branch fills that row's text or icon from the
 * _s_club_profile. Each method touches only its own serialized row, so they can be called in any
 * order; HideAllItems switches off all eight rows, and SetUI writes only the header title and the
 * new-item marker. Content is written only when a row is shown, so a hidden row keeps its last
 * text.
 */
using UnityEngine;
using UnityEngine.UI;
using static ClubPackets;

namespace RALVEREL
{
    public class LobbyClubMemberManagementGroup : UIMonoBehaviour
    {
        /// <summary>
        /// Header widgets written only by SetUI.
        /// </summary>
        [SerializeField] private Text _titleText;
        [SerializeField] private GameObject _newIconObj;
        [SerializeField] public ManagementItemUpline UplineAgent;
        [SerializeField] public ManagementItemWithStatus DonwlineAgent;
        [SerializeField] public ManagementItem Statistics;
        [SerializeField] public ManagementItem GrantCredits;
        [SerializeField] public ManagementItem GrantTicket;
        [SerializeField] public ManagementItemWithIcon Permission;
        [SerializeField] public ManagementItemWithIcon Restrict;
        [SerializeField] public ManagementItemWithStatus BanChat;

        public void SetUIDownlineAgent(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            if (ClubPermissions.CanBanMember(myRole, targetRole, isEditable))
            {
                DonwlineAgent.SetActive(true);
                // Visibility comes from CanBanMember; when shown, the status holds the
                // grouped-format agent_downline_members count.
                DonwlineAgent.TextStatus.text = NumberFormatting.FormatGrouped(profile.agent_downline_members);
            }
            else
            {
                DonwlineAgent.SetActive(false);
            }
        }

        public void SetUIBanChat(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            if (ClubPermissions.IsAllowedWithRestriction(myRole, targetRole, isEditable))
            {
                BanChat.SetActive(true);
                // Status is cleared first so an unblocked profile, or one with a negative expiry,
                // shows nothing instead of a previous member's value.
                BanChat.TextStatus.text = string.Empty;
                BanChat.TitleText.text = ClubPermissions.GetBanChatLabel(isEditable);
                if (profile.is_chat_block)
                {
                    // An expiry of 0 on a blocked profile is shown as the permanent label, and the
                    // return skips the date branch.
                    if (profile.chat_block_expire_time == 0)
                    {
                        BanChat.TextStatus.text = Singleton2<LocalizationManager>.Instance.Translate("label_permanent");
                        return;
                    }
                    if (profile.chat_block_expire_time > 0)
                    {
                        // A positive expiry is a Unix time shifted by profile.time_zone_minute,
                        // formatted as a date string and suffixed with that offset's label.
                        BanChat.TextStatus.text = TimeHelpers.WithUtcOffsetLabel(TimeHelpers.ToDateTimeString(TimeHelpers.UnixToDateTimeWithOffset(profile.chat_block_expire_time, profile.time_zone_minute, true)), profile.time_zone_minute);
                    }
                }
            }
            else
            {
                BanChat.SetActive(false);
            }
        }

        public void HideAllItems()
        {
            UplineAgent.SetActive(false);
            DonwlineAgent.SetActive(false);
            Statistics.SetActive(false);
            GrantCredits.SetActive(false);
            GrantTicket.SetActive(false);
            Permission.SetActive(false);
            Restrict.SetActive(false);
            BanChat.SetActive(false);
        }

        public void SetUIRestrict(string targetRole, string myRole, _s_club_profile profile, bool isEditable, bool forceShow, bool forceHide)
        {
            // Precedence: forceHide beats everything, forceShow counts only when the view is not
            // editable, otherwise the CanViewRoleRestriction check decides. Example: forceShow
            // true with isEditable true falls through to the permission check.
            bool flag = false;
            if (forceHide)
            {
                flag = false;
            }
            else if (forceShow && !isEditable)
            {
                flag = true;
            }
            else if (ClubPermissions.CanViewRoleRestriction(myRole, targetRole, isEditable))
            {
                flag = true;
            }
            else
            {
                flag = false;
            }
            if (flag)
            {
                Restrict.SetActive(true);
                // The row's icon mirrors profile.is_restrict_game.
                Restrict.Icon.gameObject.SetActive(profile.is_restrict_game);
                Restrict.TitleText.text = ClubPermissions.GetRestrictAccessLabel(myRole, "");
            }
            else
            {
                Restrict.SetActive(false);
            }
        }

        public void SetUIUpline(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            if (ClubPermissions.CanRemoveMember(myRole, targetRole, isEditable))
            {
                UplineAgent.SetActive(true);
                // The arrow is shown only when the panel is editable.
                UplineAgent.ArrowObj.SetActive(isEditable);
                // A null or empty upline nickname is treated as no linked upline.
                if (!string.IsNullOrEmpty(profile.member_upline_agent.nickname))
                {
                    string role = "";
                    // The letter comes from the profile's agent_ty: agent gives A, super_agent
                    // gives X, and any other level leaves it empty.
                    switch (profile.agent_ty)
                    {
                        case AgentLevel.agent:
                            role = "A";
                            break;
                        case AgentLevel.super_agent:
                            role = "X";
                            break;
                    }
                    UplineAgent.SetUILinked(new UserProfile
                    {
                        ProfileImageData = new ProfileImage(profile.member_upline_agent, profile.member_upline_agent.user_membership),
                        NickName = profile.member_upline_agent.nickname,
                        Uid = profile.member_upline_agent.user_id,
                        Role = role,
                        CountryCode = profile.member_upline_agent.country_code
                    });
                }
                else
                {
                    // Without a nickname the row switches to its not-linked state, so no
                    // UserProfile is built.
                    UplineAgent.SetUINotLinked();
                }
            }
            else
            {
                UplineAgent.SetActive(false);
            }
        }

        public void SetUIStatistics(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            if (ClubPermissions.CanViewMemberRestriction(myRole, targetRole, isEditable))
            {
                Statistics.SetActive(true);
                // Visibility comes from CanViewMemberRestriction, and the title is rebuilt from
                // myRole each time.
                Statistics.TitleText.text = ClubPermissions.GetStatisticsLabel(myRole, "");
            }
            else
            {
                Statistics.SetActive(false);
            }
        }

        public void SetUIGrantCredits(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            // This row has no content to fill, only visibility from CanAssignRole.
            GrantCredits.SetActive(ClubPermissions.CanAssignRole(myRole, targetRole, isEditable));
        }

        public void SetUI(string targetRole, string myRole, bool showNewIcon, bool isEditable)
        {
            _titleText.text = ClubPermissions.GetManagementMenuTitle(myRole);
            _newIconObj.SetActive(showNewIcon);
        }

        public void SetUIPermissions(string targetRole, string myRole, _s_club_profile profile, bool isEditable)
        {
            if (ClubPermissions.CanManageClub(myRole, targetRole, isEditable))
            {
                Permission.SetActive(true);
                // The icon mirrors profile.is_restrict_menu_permission, and the title depends on
                // myRole.
                Permission.Icon.gameObject.SetActive(profile.is_restrict_menu_permission);
                Permission.TitleText.text = ClubPermissions.GetPermissionMenuTitle(myRole);
            }
            else
            {
                Permission.SetActive(false);
            }
        }
    }
}
