/*
 * Declares the small contracts the view layer codes against: setters and providers for table type
 * and model size, panel selection and panel commands, item selection, screen views, animation
 * events and two-way converters. Two delegates carry change notices. The enums fix numbers for
 * alignment, resizing, themes, popups, platforms, and load, log and lifecycle stages, with the
 * last of these grouped inside static classes.
 */
using System;
using UnityEngine;
using Loxodon.Framework.Commands;

public interface ISiNoSetter
{
    void SetSiNo(TableTypeId tableType);
}

public interface IModelSizeProvider
{
    float GetModelCurrentSize(TypeCacheBase model);
}

public interface IPanelSelector
{
    string PanelName { get; }
    string SelectedPanel { get; set; }
}

public interface IScreenView : IActivatableView
{
    void Initialize(int index, Action<int> onSelect);
    void Refresh();
}

public interface IAnimationEventListener
{
    void OnAnimationEvent(AnimationEvent animationEvent);
}

public interface IItemSelectable
{
    void OnItemSelected(TypeCacheBase item, IFilterView view);
    int ItemIndex { get; }
}

/// <summary>
/// Both commands are get-only, so callers can run them but cannot replace them through this
/// interface.
/// </summary>
public interface IPanelCommands
{
    SimpleCommand HidePanelCommand { get; }
    SimpleCommand ShowPanelCommand { get; }
    void BindCommands();
}

/// <summary>
/// Convert maps TFrom to TTo and ConvertBack maps the reverse, so one object serves both
/// directions, and InvalidOutput exposes a fixed TTo value alongside them.
/// </summary>
public interface IConverter2<TFrom, TTo>
{
    TFrom ConvertBack(TTo value);
    TTo InvalidOutput { get; }
    TTo Convert(TFrom value);
}

/// <summary>
/// Being internal, this delegate can only appear in the signatures of internal or narrower members
/// of its own assembly.
/// </summary>
internal delegate void ValueChangedHandler(object sender, JsonNode node);

public delegate void ModelEventHandler(YesNoUnknown state, object data);

public enum Alignment : int
{
    left = 0,
    right = 1,
    center = 2,
}

public enum ResizeMode : int
{
    Width = 0,
    Height = 1,
    Bigger = 2,
    Smaller = 3,
    Both = 4,
    Preferred = 5,
}

public enum ThemeStyle : int
{
    Auto = 0,
    Basic = 1,
    WhiteFour = 2,
    DarkFour = 3,
}

public enum MessageBoxKind : int
{
    Warning = 0,
    Confirm = 1,
    Info = 2,
}

public enum BrowserMode : int
{
    Explorer = 0,
    Linked = 1,
}

public enum DocumentAction : int
{
    None = 0,
    Default = 1,
    Load = 2,
    Pdf = 3,
}

public enum PopupAction : int
{
    Success = 0,
    Wait = 1,
    Cancel = 2,
    OpenUrl = 3,
}

/// <summary>
/// Stored as a ushort, the values run 1 to 15 with 11 unused, so a lookup by number must allow for
/// that gap.
/// </summary>
public enum PopupType : ushort
{
    none = 0,
    refer_friend_referee_reward_guide_popup = 1,
    kyc_proof_of_identity_popup = 2,
    sbsc_royalty_bonus_popup = 3,
    braintree_popup = 4,
    sbsc_purchase_completion_popup = 5,
    sbsc_trial_event_popup = 6,
    system_notice_popup = 7,
    club_notice_popup = 8,
    shop_jewel_popup = 9,
    bravonor_event_bahama_icon = 10,
    del_account_recant_popup = 12,
    shop_casinochip_popup = 13,
    sbsc_casino_event_offer_popup = 14,
    sbsc_casino_event_reward_popup = 15,
}

/// <summary>
/// max is 22, one past the last notice at 21, so it can size an array indexed by every other
/// member, 0 to 21.
/// </summary>
public enum PopupNoticeType : int
{
    none = 0,
    MembershipComplete = 1,
    profile_edit = 2,
    set_password = 3,
    notice = 4,
    braintree_notice = 5,
    refer_a_friend_opening = 6,
    refer_a_friend_reward = 7,
    membership_trial = 8,
    Membership_loyalty_bonus = 9,
    lock_list = 10,
    KYCVerifyYourIdentity = 11,
    diamond_purchase_complete = 12,
    email_bind_recommend_popup = 13,
    cancel_account_deletion = 14,
    purchased_casino_chips = 15,
    casino_offer_complete = 16,
    casino_offer = 17,
    dlink_satellite = 18,
    dlink_club = 19,
    club_popupnotice = 20,
    club_leaderboard_result = 21,
    max = 22,
}

public enum ManagerFunction : int
{
    none = 0,
    club_data = 1,
    club_data_export = 2,
    member_detail = 3,
    agent_statistics = 4,
    edit_popup_notice = 5,
    union_data = 6,
}

public enum TestState : int
{
    Ready = 0,
    Testing = 1,
    Done = 2,
}

public enum BuildPlatform : int
{
    WebPlayer = 0,
    Standalones = 1,
    IOS = 2,
    Android = 3,
    WP8 = 4,
    WebGL = 5,
    WinStoreApp = 6,
}

public enum LoginProvider : int
{
    google = 0,
    apple = 1,
    facebook = 2,
}

public enum MembershipRole : int
{
    UnionMaster = 0,
    UnionMember = 1,
    Club = 2,
}

/// <summary>
/// Nested enums are reached through their class, as in AssetDefinitions.LoadStage.Load.
/// </summary>
public static class AssetDefinitions
{
    public enum LoadStage : int
    {
        None = 0,
        Load = 1,
        Initialize = 2,
        Exception = 3,
    }

    public enum AssetLoaderType : int
    {
        None = 0,
        Spite = 1,
        Addressables = 2,
    }
}

public static class Diagnostics2
{
    public enum LogLevel : int
    {
        None = 0,
        Warning = 1,
        Error = 2,
        Exception = 3,
    }

    public enum ReservedKind : int
    {
        None = 0,
    }
}

public static class Lifecycle
{
    public enum InitStage : int
    {
        None = 0,
        Entry = 1,
        Initialize = 2,
    }

    public enum LifeCycleKind : int
    {
        LifeCycle = 0,
    }
}

/// <summary>
/// Tokens start at 65536, above every 16-bit char value (0 to 65535), so a token never equals a
/// char and one int can hold either.
/// </summary>
internal enum JsonToken : int
{
    None = 65536,
    Number = 65537,
    True = 65538,
    False = 65539,
    Null = 65540,
    CharSeq = 65541,
    Char = 65542,
    Text = 65543,
    Object = 65544,
    ObjectPrime = 65545,
    Pair = 65546,
    PairRest = 65547,
    Array = 65548,
    ArrayPrime = 65549,
    Value = 65550,
    ValueRest = 65551,
    String = 65552,
    End = 65553,
    Epsilon = 65554,
}

public enum ParseResult : int
{
    NoError = 0,
    Empty = 1,
    Format = 2,
    Tag = 3,
}

internal enum ProductKind : int
{
    NonConsumable = 0,
    Consumable = 1,
    NonRenewingSubscription = 2,
    AutoRenewingSubscription = 3,
}
