/*
 * Opens the NFT connection web page for the signed-in user. It builds a JSON object holding the
 * user id, encodes it with EncodeSessionPayload, and places it in the page URL together with the
 * platform number. The panel closes and disposes itself when a loaded URL contains either of two
 * markers, or when the server sends the NFT-connect info message. On Windows it always uses the
 * external web view backend.
 */
using System;
using Com.TheFallenGames.OSA.CustomParams;
using static RALVEREL.CBConnectorPopup;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Newtonsoft.Json;
using UnityEngine;

public class NftConnectPanel : WebViewBase
{
    public NftConnectPanel(Loxodon.Framework.Services.IServiceContainer container) : base(container, -1L)
    {
        var value = Newtonsoft.Json.JsonConvert.SerializeObject(new UserData() { uid = Singleton2<UserAccount>.Instance.GetUserId() }, Newtonsoft.Json.Formatting.None); 
        var eValue = NumberFormatting.EncodeSessionPayload(value);
        // The resulting URL has the form ExternalWebUrl + "/nft?value=<encoded
        // JSON>&platform=<platform enum as int>".
        this.Url.Value = $"{ApiClient.Domains.ExternalWebUrl}/nft?value={eValue}&platform={(int)AppEnvironment.Platform}";

        _socketSubscriber.Subscribe<ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO>(Handle_P_Profile_Avatar_Nft_Connect_INFO);
    }

    protected override void OnUrlChanged(string jsName)
    {
        base.OnUrlChanged(jsName);

        // String.Contains is an ordinal, case-sensitive match, so only these exact lowercase
        // markers trigger the close.
        if (jsName.Contains("nft_res") || jsName.Contains("nsuslimited"))
        {
            CloseAndDispose();
        }
    }

    protected override void SelectPanel(WebViewBackend reason = WebViewBackend.Default)
    {
        if (AppEnvironment.IsWindowsPlatform())
        {
            // On Windows the base selection is skipped entirely and the reason argument is
            // ignored.
            SelectPanelName = WebViewBackend.External.ToString();
            return;
        }

        base.SelectPanel(reason);
    }

    /// <summary>
    /// The message contents are not read; its arrival alone closes the panel.
    /// </summary>
    private void Handle_P_Profile_Avatar_Nft_Connect_INFO(ProfileMessages.P_Profile_Avatar_Nft_Connect_INFO req)
    {
        CloseAndDispose();
    }
}
