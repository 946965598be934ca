/*
 * Builds share links for clubs, refer-a-friend and tournaments, and turns incoming link URIs back
 * into typed link objects that are consumed later. Each Share method fills a DynamicLinkBuilder
 * with a serialized link payload plus a title, description and image URI, then hands it to
 * ShowShareLinkDialog, which picks the share path by build type. TryParseDLink splits a URI query
 * into key/value pairs and chooses the link class from the type key. The Consume methods act on a
 * parsed link and then mark it consumed, and the Firebase API key used for standalone sharing is
 * loaded from a Resources asset and cached.
 */
using System;
using System.Linq;
using System.Manager.SKey;
using UnityEngine;
using Cysharp.Threading.Tasks;

public static class DLinkShareHelper
{
    /// <summary>
    /// Cached Firebase API key, filled on the first successful asset read in FirebaseApiKey.
    /// </summary>
    static string _apiKey;

    /// <summary>
    /// Standalone builds copy a long dynamic link built with the Firebase key, fired and forgotten
    /// so the caller does not wait; other builds pass the builder to the options manager's DLink
    /// share.
    /// </summary>
    static void ShowShareLinkDialog(this DynamicLinkBuilder param)
    {
        if(AppEnvironment.IsStandaloneBuild())
            Singleton2<MembershipService>.Instance.CopyShareLink(FirebaseApiKey, param.BuildLongDynamicLink()).Forget();
        else
            Singleton2<OptionsManager>.Instance.DLink.ShareMainTextLinkWhenInit(param);
    }
    
    public static bool TryParseDLink(this Uri uri, out ICouponItem outdata)
    {
        outdata = null;

        // Every '?' is removed, then the query splits on '&'; for example "?a=1&b=2" gives "a=1"
        // and "b=2".
        var split = uri.Query.Replace("?", string.Empty).Split('&');
        // The key is the text before the first '=' and the value is the text after the last one,
        // so "a=1" maps a to 1 and a pair with no '=' maps to itself; a key repeated in the query
        // makes ToDictionary throw.
        var pairs = split.ToDictionary(pair => pair.Split('=').First(), pair => pair.Split('=').Last());
        // Without the type key there is nothing to build, so the method returns false with outdata
        // left null.
        if (!pairs.TryGetValue(RALVEREL.DLinkData.PropertyNameType, out var linkType))
            return false;

        // Any link that has a type yields data and returns true; unknown types become
        // DLinkCustom.
        switch (linkType)
        {
            case "club":
                outdata = new RALVEREL.DLinkClub(pairs);
                return true;

            case "uid":
                outdata = new RALVEREL.DLinkReferAFriend(pairs);

                //ReferrerId가 바로 사용되지 않으므로 저장만 해두는걸로 
                Singleton2<UserAccount>.Instance.ReferrerId = outdata.value;
                return true;

            case "satellite":
                outdata = new RALVEREL.DLinkPublicTournament(pairs);
                return true;
            
            case "club_tour_result":
                outdata = new RALVEREL.DLinkClubTournamentResult(pairs);
                return true;
                
            case "tour_result":
                outdata = new RALVEREL.DLinkPublicTournamentResult(pairs);
                return true;

            case "utm":
                outdata = new RALVEREL.DLinkUTM(pairs);
                return true;

            default:
                outdata = new DLinkCustom(linkType, pairs);
                return true;
        }
    }

    public static void ShareClubLink(string clubNumber, string clubName, bool setSponsorId)
    {
        new DynamicLinkBuilder
        {
            // The payload's sponsor id is the current user's id only when setSponsorId is true,
            // otherwise empty.
            DLink = new RALVEREL.DLinkClub(clubNumber, clubName, setSponsorId ? Singleton2<UserAccount>.Instance.GetUserId() : string.Empty).Serialize(),
            MainText = string.Empty,
            Title = Singleton2<LocalizationManager>.Instance.Translate("social_share_club_title"),
            Description = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_club_content"), clubNumber, clubName),
            MetaUri = Singleton2<LocalizationManager>.Instance.Translate("url_club_share_img"),
        }.ShowShareLinkDialog();
    }

    static string FirebaseApiKey
    {
        get
        {
            try
            {
                // A cached key is returned at once; a blank or whitespace cache reloads the asset
                // on each call.
                if (!string.IsNullOrWhiteSpace(_apiKey))
                {
                    return _apiKey;
                }
                
                var sKeyObject = Resources.Load<SKeyObject>("ScriptableObject/SKey");
                // Unity object truthiness: a missing asset leaves _apiKey unchanged, so the getter
                // returns whatever it held, possibly null.
                if (sKeyObject)
                {
                    _apiKey = sKeyObject.firebase;
                }
                
                return _apiKey;
            }
            catch
            {
            }

            // Any exception from the load is swallowed and yields an empty key instead.
            return string.Empty;
        }
    }

    public static void ConsumeClubDLink(this RALVEREL.DLinkClub _data)
    {
        // Returns without consuming while the link is already consumed or a nickname/avatar or
        // set-password popup is open, so a later call can still handle the link.
        if (_data.Consumed || UnityExtensions.IsValid(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.User_NickName_Avatar, -1L))
                || UnityExtensions.IsValid(Singleton2<PopupManager3>.Instance.GetPopup(PopupType2.SetPassword, -1L)))
            return;

        var clubData = Singleton2<ClubLobbyManager>.Instance.GetLobbyClubData(_data.value);
        // A club missing from the lobby data is searched for on the server under a wait popup; a
        // known club opens its lobby view directly.
        if (clubData == null)
        {
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(RALVEREL.NetworkWaitPopup.WaitPopupType.None, "DoProcess");
            NetworkHub.Sender.JoinClubSearch(_data.value, _data.Uid);
        }
        else
        {
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(clubData.club_no, clubData.union_no);
        }
        
        // Both branches mark the link consumed, so the same link does not act twice.
        _data.Consume();
    }

    public static void ShareReferAFriend()
    {
        new DynamicLinkBuilder
        {
            DLink = new RALVEREL.DLinkReferAFriend(Singleton2<UserAccount>.Instance.GetUserId()).Serialize(),
            MainText = string.Empty,
            Title = Singleton2<LocalizationManager>.Instance.Translate("title_refer_a_friend_share"),
            Description = string.Format(Singleton2<LocalizationManager>.Instance.Translate("content_refer_a_friend_share"), Singleton2<UserAccount>.Instance.GetNickname(), Singleton2<UserAccount>.Instance.GetUserId()),
            MetaUri = Singleton2<LocalizationManager>.Instance.Translate("url_refer_a_friend_share_img"),
        }.ShowShareLinkDialog();
    }
    
    public static void ConsumePublicTournamentDLink(this RALVEREL.DLinkPublicTournament _data)
    {
        int tournamentNo;
        // A non-numeric tournament value returns early and leaves the link unconsumed.
        if (_data.Consumed || !int.TryParse(_data.value, out tournamentNo))
        {
            return;
        }

        // Asks the server for the banner tour info of this tournament number, then marks the link
        // consumed.
        NetworkHub.Sender.GetBannerTour(LinkTargetType.tour, tournamentNo, LevelStage.none, "");
        
        _data.Consume();
    }

    public static void ShareClubTournamentResult(string tournamentNo, string playerNickname, string prize, string clubId)
    {
        new DynamicLinkBuilder
        {
            // The payload carries tournament, club and sharing user id; the title formats in the
            // player nickname and the description formats in the prize.
            DLink = new RALVEREL.DLinkClubTournamentResult(tournamentNo, clubId, Singleton2<UserAccount>.Instance.GetUserId()).Serialize(),
            MainText = string.Empty,
            Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_result_title"), playerNickname),
            Description = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_result_content"), prize),
            MetaUri = Singleton2<LocalizationManager>.Instance.Translate("url_mtt_result_share_img"),
        }.ShowShareLinkDialog();
    }
    
    public static void SharePublicTournamentResult(string tournamentNo, string playerNickname, string prize)
    {
        new DynamicLinkBuilder
        {
            // Same texts as the club result share, but the payload has no club id.
            DLink = new RALVEREL.DLinkPublicTournamentResult(tournamentNo, Singleton2<UserAccount>.Instance.GetUserId()).Serialize(),
            MainText = string.Empty,
            Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_result_title"), playerNickname),
            Description = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_result_content"), prize),
            MetaUri = Singleton2<LocalizationManager>.Instance.Translate("url_mtt_result_share_img"),
        }.ShowShareLinkDialog();
    }
    
    public static void ShareCustomDLink(string tournamentNo, string titleText, string descriptionText, string metaUriText, string clubId)
    {
        new DynamicLinkBuilder
        {
            // Reuses the club tournament result payload, but the title, description and image URI
            // come from the caller instead of localization.
            DLink = new RALVEREL.DLinkClubTournamentResult(tournamentNo, clubId, Singleton2<UserAccount>.Instance.GetUserId()).Serialize(),
            MainText = string.Empty,
            Title = titleText,
            Description = descriptionText,
            MetaUri = metaUriText,
        }.ShowShareLinkDialog();
    }
    
    public static void SharePublicTournamentInfo(string tournamentName, int tournamentNo)
    {
        new DynamicLinkBuilder
        {
            // The tournament number is stored as a string in the payload; title and description
            // both format in the tournament name.
            DLink = new RALVEREL.DLinkPublicTournament(tournamentNo.ToString(), Singleton2<UserAccount>.Instance.GetUserId()).Serialize(),
            MainText = string.Empty,
            Title = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_info_title"), tournamentName),
            Description = string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_mtt_info_content"), tournamentName),
            MetaUri = Singleton2<LocalizationManager>.Instance.Translate("url_mtt_info_share_img"),
        }.ShowShareLinkDialog();
    } 
}
