/*
 * Builds the club jackpot result dialog from a result packet, with winner, opponent and
 * rest-of-players sub-views, and enables sharing when the local user's nickname appears among the
 * participants. The share command plays a sound, then captures a screenshot and uploads it as a
 * JPG if none has been uploaded yet. It then passes a localized title, content and the image URL
 * to the deep-link share helper. The uploaded file name and texture persist between shares until
 * close. The sub-views are disposed in UnsubscribeAll.
 */
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Asynchronous;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;
using System;
using System.Reflection;
using UnityEngine;

public class JackpotShareDialog : ClubCommandBase
{
    /// <summary>
    /// The Winner property and several getters below all return this single instance.
    /// </summary>
    private readonly WinnerView _winner;
    private Texture2D _texture2D;
    private string _fileName = string.Empty;
    private string _tableName;
    private TableTypeId _siNo;
    private long _bb;

    public JackpotShareDialog(int id, IServiceContainer container, string tableName, TableTypeId siNo, long bb, ClubPackets2.P_Club_Jackpot_Result_INFO info) : base(id, container, -1L)
    {
        _tableName = tableName;
        _siNo = siNo;
        _bb = bb;

        // Invoking the command runs OnShare, which plays the click sound and starts the share
        // flow.
        _shareCommand = new SimpleCommand(OnShare, false);

        _winner = new WinnerView(id, container, info.winners_prize, info.winner_card_combi, info.winners);
        Opponent = new ClubJackpotAvatarPair(id, container, info.opponents_prize, info.opponent_card_combi, info.opponents);
        RestOfPlayers = new ClubJackpotResultPage(id, container, info);

        // The local user counts as a participant if this nickname matches any entry in the winner,
        // opponent or rest-of-players list. The comparison is ordinal and case-sensitive.
        string nickname = Singleton2<UserAccount>.Instance.GetNickname();

        for (int i = default; i < info.winners.Count; i++)
        {
            if (string.Equals(info.winners[i].nickname, nickname))
            {
                _showShare = true;
                break;
            }
        }

        // Each later list is searched only while no match has been found, so the first hit ends
        // the search.
        if (!ShowShare)
        {
            for (int i = default; i < info.opponents.Count; i++)
            {
                if (string.Equals(info.opponents[i].nickname, nickname))
                {
                    _showShare = true;
                    break;
                }
            }
        }

        if (!ShowShare)
        {
            for (int i = default; i < info.rest_of_players.Count; i++)
            {
                if (string.Equals(info.rest_of_players[i].nickname, nickname))
                {
                    _showShare = true;
                    break;
                }
            }
        }
    }

    public WinnerView Winner { get { return _winner; } }

    public ClubJackpotAvatarPair Opponent { get; }
    public ClubJackpotResultPage RestOfPlayers { get; }
    public SimpleCommand ShareCommand { get { return _shareCommand; } }
    public bool ShowShare { get { return _showShare; } }

    /// <summary>
    /// These are readonly, so they are set only in the constructor, which fills them before any
    /// property reads them.
    /// </summary>
    private readonly bool _showShare;
    private readonly SimpleCommand _shareCommand;

    public SimpleCommand GetShareCommand()
    {
        return _shareCommand;
    }

    public WinnerView GetWinnerView()
    {
        return _winner;
    }

    public WinnerView GetWinnerPanel()
    {
        return _winner;
    }

    public WinnerView GetWinnerInfo()
    {
        return _winner;
    }

    public WinnerView GetWinnerState()
    {
        return _winner;
    }

    public bool GetShowShare()
    {
        return _showShare;
    }

    public bool GetShowShareFlag()
    {
        return _showShare;
    }

    private async UniTaskVoid ShareScreenshotAsync()
    {
        // _fileName doubles as the "already uploaded" marker: once set, later shares skip the
        // capture and upload and reuse the same image URL. It is reset in CloseAndDispose and
        // when the upload fails.
        if (string.IsNullOrWhiteSpace(_fileName))
        {
            AsyncResult<Texture2D> texture2dResult = await Singleton2<OptionsManager>.Instance.Gallery.CaptureScreenshotAsync();

            // On capture failure, _fileName stays empty, so the next share tries the capture
            // again.
            if (texture2dResult.Result == null)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions("Screenshot failed.", MessageBoxKind.Warning, -1L);
                return;
            }

            _texture2D = texture2dResult.Result;
            // The name is set before the upload finishes. If the upload fails, _fileName is
            // cleared, so the next share captures and uploads again.
            _fileName = Singleton2<OptionsManager>.Instance.Gallery.BuildBjrFileName("jpg");

            byte[] jpgBytes = _texture2D.EncodeToJPG();

            var httpResult = await ApiClient.ImageUploadApi.ScreenshotImageUpload.UploadScreenshotAsync(Singleton2<UserAccount>.Instance.GetUserNo().ToString(), Singleton2<LoginManager>.Instance.SessionKey, _fileName, new ApiClient.BinaryPayload("file", jpgBytes, _fileName, "image/jpg"), true);
            // A transport failure or a nonzero result code both count as failure. The texture is
            // destroyed so that nothing from the failed attempt is kept.
            if (!httpResult.IsSucceeded || httpResult.Resp.result != 0)
            {
                _fileName = string.Empty;
                UnityEngine.Object.DestroyImmediate(_texture2D);
                _texture2D = null;
                ErrorPopups.ShowErrorCode(httpResult.Resp.result, MethodBase.GetCurrentMethod().Name, -1, -1L, "");
                return;
            }

        }

        ChipConverter club = Club.Converters.ClubChip;
        string title = Singleton2<LocalizationManager>.Instance.Translate("social_share_bbj_result_title");
        // Short-deck tables get content_01 with the table name, the converted bb and half of it,
        // using integer division: bb 200 gives 100, and bb 5 gives 2. Other tables get content_02
        // with the table name and bb only.
        string content = ($"{(PokerGameExtensions.IsShortDeckTable(_siNo) ?
            string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_bbj_result_content_01"), _tableName, club.Convert(_bb), club.Convert(_bb / 2)) :
            string.Format(Singleton2<LocalizationManager>.Instance.Translate("social_share_bbj_result_content_02"), _tableName, club.Convert(_bb)))}");

        // This is the same file name given to the upload, so repeated shares point to the one
        // uploaded image.
        string imageUrl = ApiClient.Domains.AkamaiScreenShot + "/" + _fileName;

        DLinkShareHelper.ShareCustomDLink(Singleton2<UserAccount>.Instance.GetUserId(), title, content, imageUrl, Club.ClubNo.ToString());
    }


    private void OnShare()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
        // Forget starts the async flow without waiting. The handler returns at once, and the
        // capture, upload and share continue after each await.
        ShareScreenshotAsync().Forget();
    }

    /// <summary>
    /// Same flow as OnShare, but it plays the opponent-result sound instead of the click.
    /// </summary>
    private void OnShareWithOpponentSound()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.OpponentResult, -1L);
        ShareScreenshotAsync().Forget();
    }

    /// <summary>
    /// Same flow as OnShare, but it plays the wait-for-other-players sound.
    /// </summary>
    private void OnShareWithWaitSound()
    {
        Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.wait_other_players_action, -1L);
        ShareScreenshotAsync().Forget();
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        // The sub-views are disposed after the base unsubscribe.
        Winner.Dispose();
        Opponent.Dispose();
        RestOfPlayers.Dispose();
    }

    protected override void CloseAndDispose()
    {
        // The validity check skips destruction when no capture happened or a failed upload already
        // cleared the texture.
        if (UnityExtensions.IsValid(_texture2D))
        {
            UnityEngine.Object.DestroyImmediate(_texture2D);
        }

        // Clearing this makes a later share capture and upload a fresh image.
        _fileName = string.Empty;

        base.CloseAndDispose();
    }
}
