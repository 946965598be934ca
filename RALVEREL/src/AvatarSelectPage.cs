/*
 * Lets the user pick an avatar from tabbed lists. On start, when no avatar URL is selected, it
 * first collects avatars from Addressables labels named after the tabs. It then merges the
 * membership service's two lists into the same _avatarList, drops entries whose id is 0, picks a
 * tab and shows that tab's items in order. Clicking an item replaces SelectAvatar, and that change
 * decides whether the save command is enabled. The command posts the choice and, on success,
 * closes the page and updates the user account; CurTab changes refill the items.
 */
using System;
using System.Collections;
using Cysharp.Threading.Tasks;
using DG.Tweening;
using JetBrains.Annotations;
using Loxodon.Framework.ViewModels;
using Newtonsoft.Json;
using Loxodon.Log;
using System.Collections.Generic;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Asynchronous;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Messaging;
using Loxodon.Framework.Services;
using Object = System.Object;
using Slider = UnityEngine.UI.Slider;
using Cysharp.Threading.Tasks.Linq;
using System.Linq;
using RALVEREL.CyveRel.Avatar;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.ResourceLocations;

public class AvatarSelectPage : ItemListViewModel<AvatarItemViewModel>
{
    /// <summary>
    /// Tab names double as Addressables labels and as the tag strings on entries. SPECIAL is
    /// matched by type instead of tag, and None only ends the label loop.
    /// </summary>
    public enum AvatarTab
    {
        POKER_PLAYERS,
        GAMING_GODS, 
        FISH_CHARACTERS,
        LUCKY_CHARM,
        HISTORIC_FIGURES,
        SPECIAL,
        None,
    }

    public readonly RALVEREL.ObsProperty<AvatarTab> CurTab = new RALVEREL.ObsProperty<AvatarTab>();
    public readonly RALVEREL.ObsProperty<bool> IsSelect = new RALVEREL.ObsProperty<bool>(false);
    /// <summary>
    /// Not created here, so it must be assigned before OnStart, which subscribes to it and reads
    /// its Value.
    /// </summary>
    public RALVEREL.ObsProperty<AvatarUpdateData> SelectAvatar;

    public readonly Loxodon.Framework.Commands.SimpleCommand ChangeAvatarDefaultCommand;

    private readonly string _otp_login_session_key;
    private readonly string _pre_vdb_user_key;
    private readonly long _userNo;

    private readonly List<AvatarEntry> _avatarList = new List<AvatarEntry>();
    
    public AvatarSelectPage(Loxodon.Framework.Services.IServiceContainer container, long userNo, string preVdbUserKey, string otpLoginSessionKey) : base(container, -1)
    {
        _userNo = userNo;
        _pre_vdb_user_key = preVdbUserKey;
        _otp_login_session_key = otpLoginSessionKey;
        
        // The command is created disabled; OnSelectAvatarChanged turns it on only for def or
        // special selections.
        ChangeAvatarDefaultCommand = new Loxodon.Framework.Commands.SimpleCommand(() =>
        {
            ChangeAvatarDefault();
        }, false);
    }

    protected override void LoadPageData(int page, int pageSize)
    {
    }

    async void RefreshAvatarList()
    {
        _avatarList.Clear();

        if (SelectAvatar.Value == null || string.IsNullOrWhiteSpace(SelectAvatar.Value.avatarUrl))
        {
            await LoadDefaultAvatarsAsync();

            for (var i = 0; i < _avatarList.Count; i++)
            {
                _avatarList[i].type = "DEFAULT";
                // Unity's int Random.Range excludes its upper bound, so these orders fall between
                // 10000 and 99998. That keeps them below the 100000 added to server-only entries,
                // so local avatars sort first.
                _avatarList[i].order = UnityEngine.Random.Range(10000, 99999);
            }
            
            SelectFirstAvatarOfTab();
            
            OnTabChanged(null, null);
        }

        var profileInfo = await Singleton2<MembershipService>.Instance.GetAvatarList(_userNo, _otp_login_session_key, _pre_vdb_user_key);

        // A null reply, a non-zero result or a non-empty code closes the popup and stops, leaving
        // the list as it was built so far.
        if (profileInfo == null || profileInfo.result != 0 || !string.IsNullOrEmpty(profileInfo.Code))
        {
            ClosePopupRequest.Raise();
            return;
        }
        
        if (profileInfo.list1 != null && profileInfo.list1.Length > 0)
        {
            foreach (var itemData in profileInfo.list1)
            {
                // A match means the server URL contains the local key, so a server entry whose URL
                // embeds an Addressables key updates that local entry in place instead of being
                // added.
                var vert = _avatarList.FirstOrDefault(x => itemData.url.Contains(x.url));
                if (vert == null)
                {
                    // Server-only entries are pushed after the local ones, for example order 5
                    // becomes 100005.
                    itemData.order += 100000;
                    _avatarList.Add(itemData);
                }
                else
                {
                    vert.avatarId = itemData.avatarId;
                    vert.name = itemData.name;
                    vert.tag = itemData.tag;
                    vert.type = itemData.type;
                }
            }
        }

        if (profileInfo.list2 != null && profileInfo.list2.Length > 0)
        {
            _avatarList.AddRange(profileInfo.list2);
        }
        
        // The loop runs backwards so RemoveAt does not skip the element that slides into the freed
        // slot.
        for (var i = _avatarList.Count - 1; i >= 0; i--)
        {
            if (_avatarList[i].avatarId == 0)
            {
                _avatarList.RemoveAt(i);
            }
        }

        // A special kind opens the SPECIAL tab, and vip or def keep the tab already set. Any other
        // kind looks up the entry with exactly the selected URL and takes its tag as the tab and
        // its id. If no such entry exists, it falls back to the first avatar of the tab.
        switch (SelectAvatar.Value.avatarType)
        {
            case AvatarKind.special:
                CurTab.Value = AvatarTab.SPECIAL;
                break;
            case AvatarKind.vip or AvatarKind.def: break;
            default:
            {
                var det = _avatarList.FirstOrDefault(x => x.url.Equals(SelectAvatar.Value.avatarUrl));
                // A tag that does not parse to an AvatarTab name also takes the fallback branch.
                if (det != null && Enum.TryParse(det.tag, out AvatarTab val))
                {
                    CurTab.Value = val;
                    SelectAvatar.Value.avatarId = det.avatarId;
                }
                else
                {
                    SelectFirstAvatarOfTab();
                }

                break;
            }
        }

        IsSelect.Value = true;
        
        OnTabChanged(null, null);
    }
    
    async void ChangeAvatarDefault()
    {
        var resp = await ApiClient.AccountApi.ChangeAvatarDefaultApi.PostAsync(_userNo, _otp_login_session_key, (byte)SelectAvatar.Value.avatarType,
            SelectAvatar.Value.avatarId, SelectAvatar.Value.avatarUrl, true);

        if (resp.IsSucceeded == false)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((int)resp.ErrorType);
            return;
        }

        // When TryHandleErrorCode returns false, the method stops here and the page stays open.
        if (ErrorPopups.TryHandleErrorCode(resp.Resp.result, resp.Resp.Code, "", null, "") == false)
        {
            return;
        }

        // Only after both checks pass does the page close, the account's stored avatar and shown
        // image update, and the success message appear.
        CloseAndDispose();
        
        Singleton2<UserAccount>.Instance.SetAvatar(SelectAvatar.Value.avatarId, SelectAvatar.Value.avatarUrl, SelectAvatar.Value.avatarType);
        
        Singleton2<UserAccount>.Instance.ChangeAvatarImage(SelectAvatar.Value.avatarUrl);
        
        Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_avatar_change_success"), MessageBoxKind.Confirm, -1);
    }
    
    protected override void OnStart()
    {
        base.OnStart();

        // Handlers are attached before NotifyChanged, so anything it raises reaches
        // OnSelectAvatarChanged and sets the command's initial enabled state.
        CurTab.ValueChanged += OnTabChanged;
        SelectAvatar.ValueChanged += OnSelectAvatarChanged;
        
        SelectAvatar.NotifyChanged();
        // RefreshAvatarList is async void, so OnStart returns before either avatar source has
        // answered.
        RefreshAvatarList();
    }

    private void OnTabChanged(object sender, EventArgs e)
    {
        ClearItems();
        
        // The SPECIAL tab filters by type; every other tab filters by tag. Both sort ascending by
        // order, so local avatars come before server-only ones.
        var list = (CurTab.Value == AvatarTab.SPECIAL
            ? _avatarList.Where(x => x.type != null && x.type.Equals(AvatarTab.SPECIAL.ToString()))
            : _avatarList.Where(MatchesCurrentTab)).OrderBy(x => x.order).ToArray();
        var count = list.Length;
        ApplyItemData(count, 0, list);

        foreach (var item in Items)
        {
            item.IsSelect.Value = item.Data.url.Equals(SelectAvatar.Value.avatarUrl);
        }
    }

    private bool MatchesCurrentTab(AvatarEntry x)
    {
        return x.tag != null && x.tag.Equals(CurTab.ToString());
    }

    private void OnSelectAvatarChanged(object sender, EventArgs e)
    {
        var valueType = SelectAvatar.Value.avatarType;
        // vip and any other kind leave the command disabled.
        ChangeAvatarDefaultCommand.Enabled = valueType == AvatarKind.def || valueType == AvatarKind.special;
    }

    private async UniTask LoadDefaultAvatarsAsync()
    {
        for (var tab = AvatarTab.POKER_PLAYERS; tab < AvatarTab.None; tab++)
        {
            if (tab == AvatarTab.SPECIAL)
            {
                continue;
            }

            var temp = await UnityEngine.AddressableAssets.Addressables.LoadResourceLocationsAsync(tab.ToString(), null);
            // Each key is added only if no entry already has that URL, so a key found under two
            // labels keeps the first tab's tag.
            if ((temp as IList) is { Count: > 0 } locList)
            {
                foreach (IResourceLocation key in locList)
                {
                    if (_avatarList.Where(x => x.url.Equals(key.PrimaryKey)).Count() == 0)
                    {
                        _avatarList.Add(new AvatarEntry()
                        {
                            tag = tab.ToString(),
                            url = key.PrimaryKey,
                            type = "DEFAULT"
                        });
                    }
                }
            }
        }
    }
    
    private void SelectFirstAvatarOfTab()
    {
        // Picks the lowest-order entry of the current tab, then always switches to POKER_PLAYERS.
        // If that tab has no entries, SelectAvatar keeps its old value.
        var first = _avatarList.Where(MatchesCurrentTab).OrderBy(x => x.order).FirstOrDefault();
        if (first != null)
        {
            SelectAvatar.Value = new AvatarUpdateData()
            {
                avatarId = first.avatarId,
                avatarUrl = first.url,
                avatarType = AvatarKind.def
            };
        }
        
        CurTab.Value = AvatarTab.POKER_PLAYERS;
    }

    protected override AvatarItemViewModel CreateItemViewModel()
    {
        var model = new AvatarItemViewModel(_container);
        model.OnClickEvent.AddListener((IClickableItem data) =>
        {
            if (data is AvatarItemViewModel it)
            {
                // The kind comes from the entry's type: "SPECIAL" gives special and anything else
                // gives def, so every click enables the save command.
                var valueType = model.Data.type.Equals(AvatarTab.SPECIAL.ToString()) ? AvatarKind.special : AvatarKind.def;
                
                SelectAvatar.Value = new AvatarUpdateData()
                {
                    avatarId = model.Data.avatarId,
                    avatarUrl = model.Data.url,
                    avatarType = valueType
                };
                
                foreach (var item in Items)
                {
                    item.IsSelect.Value = item.Data.url.Equals(SelectAvatar.Value.avatarUrl);
                }
            }
        });
        return model;
    }
}
