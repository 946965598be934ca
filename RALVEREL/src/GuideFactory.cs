/*
 * Turns a tournament feature value into the model for its help panel. One switch picks a
 * translated title, an ordered list of item records, a panel width and a row spacing, and the
 * single return passes all four with the service container to ListPanelModel. Every text is
 * fetched through the LocalizationManager singleton while the method runs, and only the HitRun and
 * PublicBounty cases mix in text from the caller. Spacing is first chosen from the platform and
 * width from a shared default, then a case may overwrite either before the return reads them. Each
 * call builds fresh lists, so nothing carries over between calls.
 */
using System.Collections;
using System.Collections.Generic;
using RALVEREL;

/// <summary>
/// Holds no fields, so each BuildGuide call stands alone and repeated calls for the same feature
/// yield separate models. Because strings is params, callers for the cases that read no text can
/// simply omit it, which passes an empty array rather than null.
/// </summary>
public static class GuideFactory
{
    /// <summary>
    /// Builds the help panel model for one feature; strings carries caller-supplied text for the
    /// HitRun and PublicBounty cases only, and other cases ignore it.
    /// </summary>
    public static ListPanelModel BuildGuide(TournamentFeature content, params string[] strings)
    {
        // Title stays empty for RestrictAccess, which sets only a body, and for any feature
        // without a case here.
        string title = string.Empty;
        // Stays null for a feature with no case, so the panel is then built with no item list at
        // all.
        IList itemList = null;
        // Default panel width; MultiDay, BBJ, CallTime and the two Leaderboard cases widen it to
        // fit their longer rows.
        int width = 1112;
        // Desktop clients get wider row spacing (56 against 20); HitRun overrides this with 40 on
        // every platform.
        float spacingY = AppEnvironment.IsDesktopGameClient() ? 56f : 20f;

        // There is no default branch, so a new TournamentFeature value needs its own case here or
        // it reaches the return with the initial values set above.
        switch (content)
        {
            // Progressive and regular knockout are shown as two titled entries, the progressive
            // one first.
            case TournamentFeature.Bounty:
                // Each title and line is translated at call time rather than cached here, so a
                // panel built after a language switch asks the manager afresh for every key.
                title = Singleton2<LocalizationManager>.Instance.Translate("title_ko_bounty");
                // This is the only case typed as a list of GuideSubTitleItemData rather than of
                // object; both satisfy IList, so the panel receives either.
                itemList = new List<GuideSubTitleItemData>
                {
                    new GuideSubTitleItemData
                    {
                        // Each GuideSubTitleItemData pairs a heading with its body text, so
                        // changing one key of a pair without the other mismatches a heading and
                        // its text.
                        Title = Singleton2<LocalizationManager>.Instance.Translate("label_progressive"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_pko_guide"),
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("label_regular"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_ko_guide"),
                    }
                };
                // Bounty keeps the default width of 1112 and the platform spacing, 56 on desktop
                // or 20 elsewhere.
                break;
            // Needs at least one entry in strings: strings[0] becomes the first line as given,
            // without translation, and an empty array throws IndexOutOfRangeException.
            case TournamentFeature.HitRun:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_hit_run_info");
                // Four lines in all: the caller's text first, then three translated ones. A call
                // BuildGuide(TournamentFeature.HitRun, "x") shows "x" exactly as given, while
                // passing null explicitly as the array fails with NullReferenceException instead
                // of the index error.
                itemList = new List<object>
                {
                    new GuideItemData { Desc = strings[0] },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_info_02") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_info_03") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_info_04") }
                };
                // Fixed spacing for this panel, replacing the platform-dependent default for both
                // desktop and mobile.
                spacingY = 40f;
                // With 40 replacing the default, desktop rows sit closer (56 down to 40) while
                // other platforms spread out (20 up to 40); the width stays at 1112.
                break;
            // The first line is a GuideDescItemData while the rest are GuideItemData, so the first
            // line renders with a different item type from the numbered ones.
            case TournamentFeature.BombPot:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_bp");
                // Five entries, all translated, so any strings the caller passes are ignored.
                itemList = new List<object>
                {
                    new GuideDescItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bp_guide_1") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bp_guide_2") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bp_guide_3") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bp_guide_4") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bp_guide_5") }
                };
                // BombPot keeps the default width and the platform spacing.
                break;
            // Satellite, like AutoCreate, Rathole and Straddle below, is a plain run of
            // GuideItemData lines with the default width and spacing.
            case TournamentFeature.Satellite:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_sat_mtt");
                // Four lines from keys numbered 1 to 4; their position in the list is the order
                // handed to the panel.
                itemList = new List<object>
                {
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_sat_mtt_info_1") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_sat_mtt_info_2") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_sat_mtt_info_3") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_sat_mtt_info_4") }
                };
                break;
            case TournamentFeature.MultiDay:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_multi_day_mtt");
                // Each of the four entries pairs msg_multi_day_title_N with msg_multi_day_info_N
                // for the same N, from 1 to 4.
                itemList = new List<object>
                {
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_title_1"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_info_1")
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_title_2"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_info_2")
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_title_3"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_info_3")
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_title_4"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_info_4")
                    }
                };
                // Wider panel so the four titled entries fit.
                width = 1454;
                break;
            case TournamentFeature.AutoCreate:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_auto_create_table");
                // Two translated lines with the default width and spacing.
                itemList = new List<object>
                {
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_auto_create_table_1") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_auto_create_table_2") }
                };
                break;
            case TournamentFeature.Rathole:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_no_rathole");
                // Five translated lines with the default layout; no caller text is read.
                itemList = new List<object>
                {
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_no_rathole_1") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_no_rathole_2") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_no_rathole_3") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_no_rathole_4") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_no_rathole_5") }
                };
                break;
            case TournamentFeature.Straddle:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_straddle");
                // Four translated lines with the default layout.
                itemList = new List<object>
                {
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_straddle_guide_1") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_straddle_guide_2") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_straddle_guide_3") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_straddle_guide_4") }
                };
                break;
            // The first two BBJ messages are merged into a single item, followed by nine separate
            // lines.
            case TournamentFeature.BBJ:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_bbj");
                // Ten entries in all: index 0 is the merged item and indexes 1 to 9 carry
                // msg_bbj_info_03 to msg_bbj_info_11, so each key's number is two more than its
                // index.
                itemList = new List<object>
                {
                    new GuideMergeItemData
                    {
                        // The two parts go in with no separator entry, unlike CallTime, which
                        // inserts a single-space string between its parts; any gap here depends on
                        // the translated texts or on how the merged item joins them.
                        MergeList = new List<string>
                        {
                            Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_01"),
                            Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_02")
                        }
                    },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_03") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_04") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_05") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_06") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_07") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_08") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_09") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_10") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_bbj_info_11") }
                };
                // Widest of the fixed widths apart from CallTime.
                width = 1500;
                // BBJ keeps the platform spacing; only HitRun changes it.
                break;
            case TournamentFeature.SendTicket:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_send_ticket");
                // Two titled entries, each pairing a label with its message; width and spacing
                // stay at their defaults.
                itemList = new List<object>
                {
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("label_club_ticket"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_send_ticket_info_01")
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("label_club_voucher"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_send_ticket_info_02")
                    }
                };
                break;
            // Needs at least two entries in strings: strings[0] fills the second description and
            // strings[1] fills both the third title and its description. Fewer entries throw
            // IndexOutOfRangeException.
            case TournamentFeature.PublicBounty:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_bounty_tournament");
                // Worked example: strings {"5", "10"} puts "5" into the {0} of the content_02
                // template and "10" into both the title_03 and content_03 templates. string.Format
                // ignores arguments a template does not use, so a translation without {0} shows
                // unchanged, while one containing {1} throws FormatException. Entries past index 1
                // are never read.
                itemList = new List<object>
                {
                    new GuideSubTitleItemData
                    {
                        // The first entry uses no caller text, so only the second and third
                        // entries depend on strings.
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_title_01"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_content_01")
                    },
                    new GuideSubTitleItemData
                    {
                        Title = Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_title_02"),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_content_02"), strings[0])
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_title_03"), strings[1]),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_public_bounty_info_content_03"), strings[1])
                    }
                };
                break;
            // No title is assigned here, unlike RestrictAccessClub, which shares the same body
            // text but has its own title.
            case TournamentFeature.RestrictAccess:
                // A single GuideSimpleItemData holding the shared restrict-access message; width
                // and spacing keep their defaults.
                itemList = new List<object>
                {
                    new GuideSimpleItemData
                    {
                        // The same key supplies RestrictAccessClub's body, so editing this
                        // translation changes both panels.
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_restrict_access_guide")
                    }
                };
                break;
            // Same single item as RestrictAccess; the title is the only difference between the two
            // cases.
            case TournamentFeature.RestrictAccessClub:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_restrict_access_club");
                itemList = new List<object>
                {
                    new GuideSimpleItemData
                    {
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_restrict_access_guide")
                    }
                };
                break;
            // Width is set before the list is built, but both are only read at the return, so
            // their order here does not matter.
            case TournamentFeature.CallTime:
                // Six entries: one merged item, then five titled pairs numbered 03 to 07, each
                // with matching title_calltime_info and msg_calltime_info keys.
                title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime");
                // 1570 is the largest width set anywhere here, 458 more than the 1112 default.
                width = 1570;
                // Only this case sets Type = 1 on its GuideSubTitleItemData entries; every other
                // case leaves Type at whatever the class starts it with.
                itemList = new List<object>
                {
                    new GuideMergeItemData
                    {
                        // The merged item joins the two messages with a single-space entry between
                        // them.
                        MergeList = new List<string>
                        {
                            Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_01"),
                            " ",
                            Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_02")
                        }
                    },
                    new GuideSubTitleItemData
                    {
                        Type = 1,
                        Title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_info_03"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_03")
                    },
                    new GuideSubTitleItemData
                    {
                        Type = 1,
                        Title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_info_04"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_04")
                    },
                    new GuideSubTitleItemData
                    {
                        Type = 1,
                        Title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_info_05"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_05")
                    },
                    new GuideSubTitleItemData
                    {
                        Type = 1,
                        Title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_info_06"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_06")
                    },
                    new GuideSubTitleItemData
                    {
                        Type = 1,
                        Title = Singleton2<LocalizationManager>.Instance.Translate("title_calltime_info_07"),
                        Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_calltime_info_07")
                    }
                };
                // CallTime keeps the platform spacing.
                break;
            // Three titled pairs at width 1462, which is 100 wider than the player guide below.
            case TournamentFeature.Leaderboard_Admin:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_leaderboard_guide");
                width = 1462;
                // Heading and body keys share a stem, with _title appended for the heading,
                // numbered 1 to 3.
                itemList = new List<object>
                {
                    new GuideSubTitleItemData
                    {
                        // string.Format with no arguments still parses the translated text, so a
                        // stray brace in a translation throws FormatException here.
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_1_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_1"))
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_2_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_2"))
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_3_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_admin_guide_3"))
                    }
                };
                break;
            // Shares its title with the admin guide but has four entries and a narrower width.
            case TournamentFeature.Leaderboard_Player:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_leaderboard_guide");
                // 1362 sits between the 1112 default and the admin guide's 1462.
                width = 1362;
                // Entries follow the same _N_title and _N key pairing as the admin guide, numbered
                // 1 to 4.
                itemList = new List<object>
                {
                    new GuideSubTitleItemData
                    {
                        // Same argument-less string.Format as the admin guide, so the same brace
                        // rule applies to all eight of these translations.
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_1_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_1"))
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_2_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_2"))
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_3_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_3"))
                    },
                    new GuideSubTitleItemData
                    {
                        Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_4_title")),
                        Desc = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_leaderboard_player_guide_4"))
                    }
                };
                break;
            // The first line is a plain GuideSimpleItemData and the following three are
            // GuideItemData.
            case TournamentFeature.NoTurnNoShow:
                title = Singleton2<LocalizationManager>.Instance.Translate("title_ntns");
                // Four entries with the default width and spacing; no caller text is read.
                itemList = new List<object>
                {
                    new GuideSimpleItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_ntns_info_01") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_ntns_info_02") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_ntns_info_03") },
                    new GuideItemData { Desc = Singleton2<LocalizationManager>.Instance.Translate("msg_ntns_info_04") }
                };
                break;
        }

        // All cases end here; a feature with no case still produces a panel, with an empty title
        // and a null list.
        return new ListPanelModel(ContextHelper.GetServiceContainer(), title, itemList, width, spacingY);
    }
}
