/*
 * Holds one selectable hand row for a BBJ trigger list: its number, its seat key, a localized
 * label and whether its number differs from the one it was built with. The constructor and Refresh
 * build the label the same way, from a suited or plain template filled with the card string, plus
 * a default marker when enabled. Every SelectDefault and ApplyDefault variant passes the one
 * default trigger captured at construction into a base or override method. A tap goes through
 * ClickCommand to the callback supplied by the owner.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Services;

public class BbjHandItem : RingGameModel
{
    /// <summary>
    /// Wraps a hand label and the default marker, so hand "X" and marker "Y" give "X(Y)".
    /// </summary>
    private const string FormatDefault = "{0}({1})";

    /// <summary>
    /// The number at construction; Refresh compares each new number with it to set Modified.
    /// </summary>
    private readonly int _originNo;
    public readonly SimpleCommand ClickCommand;
    /// <summary>
    /// Looked up once, by the seat number the row had at construction, and not looked up again when
    /// Refresh changes SiNo.
    /// </summary>
    private ClubPermissions.BlindStructure.BadBeatTrigger _default;
    private Action<BbjHandItem> _clickCallback;
    private bool _checkDefault;

    public readonly ObsProperty<TableTypeId> SiNo = new ObsProperty<TableTypeId>();
    public readonly ObsProperty<int> No = new ObsProperty<int>();
    public readonly ObsProperty<bool> Selected = new ObsProperty<bool>();
    public readonly ObsProperty<bool> Modified = new ObsProperty<bool>();

    public BbjHandItem(TriggerData trigger, ClubPermissions.BlindStructure structure, bool checkDefault, Action<BbjHandItem> clickCallback, int clubNo, IServiceContainer container, long ownerId = -1L) : base(trigger, clubNo, container, ownerId)
    {
        _originNo = trigger.RingGameInfo.No;
        _default = structure.BBJTriggerDefaults[trigger.RingGameInfo.SeatNumber];
        _checkDefault = checkDefault;
        _clickCallback = clickCallback;
        No.Value = trigger.RingGameInfo.No;
        SiNo.Value = trigger.RingGameInfo.SeatNumber;
        ClickCommand = new SimpleCommand(OnClick, false);

        string hand = string.Format(trigger.RingGameInfo.Suited
            ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
            : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"), trigger.RingGameInfo.CardsString);
        // The default marker is added only when the owner asked for it and the trigger itself is
        // flagged as default.
        DetailString.Value = _checkDefault && trigger.RingGameInfo.IsDefault
            ? string.Format(FormatDefault, hand, Singleton2<LocalizationManager>.Instance.Translate("label_club_cover_default"))
            : hand;
    }

    /// <summary>
    /// This and the next two methods are the same check: whether the current number equals the
    /// captured default's number.
    /// </summary>
    public bool IsDefaultNo()
    {
        return _default.No == No.Value;
    }

    public bool IsDefaultNoAlt()
    {
        return _default.No == No.Value;
    }

    public bool IsDefaultNoAgain()
    {
        return _default.No == No.Value;
    }

    /// <summary>
    /// These four handlers all push the captured default into the base UpdateFromSnapshot, which
    /// does not touch No, SiNo or Modified here.
    /// </summary>
    public void SelectDefaultOnTap()
    {
        UpdateFromSnapshot(_default);
    }

    public void SelectDefaultOnHold()
    {
        UpdateFromSnapshot(_default);
    }

    public void SelectDefaultOnRelease()
    {
        UpdateFromSnapshot(_default);
    }

    public void SelectDefaultOnFocus()
    {
        UpdateFromSnapshot(_default);
    }

    /// <summary>
    /// Goes through the override below, so No, SiNo, the label and Modified all follow the default;
    /// Modified turns true when the default's number differs from the original.
    /// </summary>
    public void ApplyDefaultState()
    {
        Refresh(_default);
    }

    public void ApplyDefaultStateAgain()
    {
        Refresh(_default);
    }

    public void ApplyDefaultStateLast()
    {
        Refresh(_default);
    }

    /// <summary>
    /// Hands the captured default to the base ApplyConfirmed; this class's own properties are left
    /// as they are.
    /// </summary>
    public void ShowDefaultDetail()
    {
        ApplyConfirmed(_default);
    }

    private void OnClick()
    {
        // With no callback supplied, a click does nothing.
        _clickCallback?.Invoke(this);
    }

    public override void Refresh(ClubPermissions.BlindStructure.BadBeatTrigger trigger)
    {
        // The base refresh runs first, so this row's No, SiNo, label and Modified are written
        // after whatever the base sets.
        base.Refresh(trigger);
        No.Value = trigger.No;
        SiNo.Value = trigger.SeatNumber;

        string hand = string.Format(trigger.Suited
            ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
            : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"), trigger.CardsString);
        DetailString.Value = _checkDefault && trigger.IsDefault
            ? string.Format(FormatDefault, hand, Singleton2<LocalizationManager>.Instance.Translate("label_club_cover_default"))
            : hand;
        // Created with number 3 and refreshed to 5, Modified is true; refreshed back to 3, it is
        // false again.
        Modified.Value = _originNo != No.Value;
    }
}
