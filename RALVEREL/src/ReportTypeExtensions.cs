/// <summary>
/// Extension methods on ReportTab that give, for a membership role and panel name, a report's
/// localized label, its display limit, whether it is supported and whether its data reloads. Each
/// one first returns its empty result (an empty string, 0 or false) when ClubPermissions.IsPlayer
/// accepts the panel name. Panel names "S" and "M" get the same result everywhere.
/// </summary>
public static class ReportTypeExtensions
{
	public static string GetReportLabel(this ReportTab eview, MembershipRole role, string panelName)
	{
		if (ClubPermissions.IsPlayer(panelName))
		{
			return string.Empty;
		}
		switch (eview)
		{
		case ReportTab.Data:
			switch (role)
			{
			// UnionMaster gets union-level labels, while UnionMember and Club share the club-level
			// ones; "X" and "A" give the same labels for all three roles.
			case MembershipRole.UnionMaster:
				switch (panelName)
				{
				case "S":
				case "M":
					return Singleton2<LocalizationManager>.Instance.Translate("label_union_data");
				case "X":
					return Singleton2<LocalizationManager>.Instance.Translate("label_sa_data");
				case "A":
					return Singleton2<LocalizationManager>.Instance.Translate("label_agent_data");
				}
				// Panel names other than S, M, X and A get no label.
				return string.Empty;
			case MembershipRole.UnionMember:
			case MembershipRole.Club:
				switch (panelName)
				{
				case "S":
				case "M":
					return Singleton2<LocalizationManager>.Instance.Translate("label_club_data");
				case "X":
					return Singleton2<LocalizationManager>.Instance.Translate("label_sa_data");
				case "A":
					return Singleton2<LocalizationManager>.Instance.Translate("label_agent_data");
				}
				return string.Empty;
			}
			return string.Empty;
		case ReportTab.MemberBalance:
			switch (role)
			{
			case MembershipRole.UnionMaster:
				switch (panelName)
				{
				case "S":
				case "M":
					return Singleton2<LocalizationManager>.Instance.Translate("label_union_member_balance");
				case "X":
				case "A":
					return Singleton2<LocalizationManager>.Instance.Translate("label_downline_member_balance");
				}
				return string.Empty;
			case MembershipRole.UnionMember:
			case MembershipRole.Club:
				switch (panelName)
				{
				case "S":
				case "M":
					return Singleton2<LocalizationManager>.Instance.Translate("label_club_member_balance");
				case "X":
				case "A":
					return Singleton2<LocalizationManager>.Instance.Translate("label_downline_member_balance");
				}
				return string.Empty;
			}
			return string.Empty;
		// These three tabs use one label regardless of role and panel name.
		case ReportTab.TradeRecord:
			return Singleton2<LocalizationManager>.Instance.Translate("label_trade_record");
		case ReportTab.DiamondStatement:
			return Singleton2<LocalizationManager>.Instance.Translate("label_diamond_statement");
		case ReportTab.Leaderboard:
			return Singleton2<LocalizationManager>.Instance.Translate("label_leaderboard_result");
		default:
			return string.Empty;
		}
	}

	public static int GetDisplayLimit(this ReportTab eview, MembershipRole role, string panelName)
	{
		if (ClubPermissions.IsPlayer(panelName))
		{
			return 0;
		}
		switch (eview)
		{
		// E.g. a Club role gets 80 on the Data tab and 20 on MemberBalance, while both union roles
		// get 250 and 80.
		case ReportTab.Data:
			switch (role)
			{
			case MembershipRole.UnionMaster:
			case MembershipRole.UnionMember:
				return 250;
			case MembershipRole.Club:
				return 80;
			default:
				return 0;
			}
		case ReportTab.MemberBalance:
			switch (role)
			{
			case MembershipRole.UnionMaster:
			case MembershipRole.UnionMember:
				return 80;
			case MembershipRole.Club:
				return 20;
			default:
				return 0;
			}
		case ReportTab.TradeRecord:
		case ReportTab.DiamondStatement:
			return 50;
		case ReportTab.Leaderboard:
			// Leaderboard allows 50 only for panel names S and M, matching IsSupported.
			if (!(panelName == "S") && !(panelName == "M"))
			{
				return 0;
			}
			return 50;
		default:
			return 0;
		}
	}

	public static bool IsSupported(this ReportTab eview, MembershipRole role, string panelName)
	{
		if (ClubPermissions.IsPlayer(panelName))
		{
			return false;
		}
		// Every tab except Leaderboard is supported for non-players, whatever the role.
		if (eview != ReportTab.Leaderboard)
		{
			return true;
		}
		return panelName == "S" || panelName == "M";
	}

	public static bool ShouldReloadData(this ReportTab eview, MembershipRole role, string panelName)
	{
		if (ClubPermissions.IsPlayer(panelName))
		{
			return false;
		}
		// Only the Data tab asks for a reload.
		if (eview == ReportTab.Data)
		{
			return true;
		}
		return false;
	}
}
