/*
 * Keeps per-tournament registration records in a singleton list keyed by tour number, draws a
 * Unity button whose child images and texts darken when pressed or non-interactable, stops a throw
 * behaviour once its target stops being valid, and drives a selectable chat-ban period row. In the
 * registry, the Load and Replace methods clear the list and pass each received item through an
 * upsert. Later lookups, state changes and rank updates then find records by the first tour_no
 * match. The button copies its children's base colours in Awake. RefreshColors rebuilds every
 * shown colour from those copies whenever the pressed flag or the interactable state changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
/// <summary>
/// A single shared store. Every query scans _registLists in order and acts on the first record
/// whose tour_no matches, and the upsert methods keep at most one record per tour number.
/// </summary>
public class TournamentRegistry : Singleton2<TournamentRegistry>
{
    /// <summary>
    /// Returns true only when the first record for tourNo is in bust_out; a tour with no record
    /// gives false.
    /// </summary>
    public bool IsInStateSeven(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return false;
    }
    /// <summary>
    /// Returns entry_no of the first matching record, or 0 when the tour is not listed, so a
    /// missing tour and an entry number of 0 look the same to callers.
    /// </summary>
    public byte GetEntryNo(int tourNo)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return item.entry_no;
            }
        }
        return 0;
    }
    /// <summary>
    /// Uses the same bust_out test as the other checks, but a tour with no record yields true
    /// instead of false.
    /// </summary>
    public bool IsInStateFour(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return true;
    }
    public void RemoveTour(int tourNo)
    {
        // Removes only the first matching record; the break also keeps the index loop from
        // skipping the element that RemoveAt shifts into slot i.
        for (int i = 0; i < _registLists.Count; i++)
        {
            if (_registLists[i].tour_no == tourNo)
            {
                _registLists.RemoveAt(i);
                break;
            }
        }
    }
    public bool IsInStateSix(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return false;
    }
    /// <summary>
    /// Unlike RemoveTour this does not stop at the first match and writes rank into every record
    /// with this tour number; if none exists nothing changes.
    /// </summary>
    public void SetRank(int tourNo, int rank)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.my_rank = rank;
            }
        }
    }
    /// <summary>
    /// With state left as none it returns the first record for tourNo. With a filter, such as
    /// registed against a record in bust_out, it returns null without searching further, so a state
    /// mismatch is indistinguishable from a missing tour.
    /// </summary>
    public TournamentPackets.TournamentStatePacket FindRegistration(int tourNo, PlayerStatus state = PlayerStatus.none)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                if (PlayerStatus.none != state && state != item.state)
                {
                    return null;
                }
                return item;
            }
        }
        return null;
    }
    /// <summary>
    /// Rebuilds the list from a received snapshot: everything is cleared, then each item is
    /// upserted as entered. Duplicate tour numbers in the list merge into one record whose state
    /// and entry_no come from the last duplicate, while club_no stays from the first.
    /// </summary>
    public void LoadEnteredRegistrations(List<ClubPackets._s_tour_and_table_no> list)
    {
        ClearRegistrations();
        foreach (ClubPackets._s_tour_and_table_no item in list)
        {
            UpsertEnteredRegistration(item.club_no, item.tour_no, item.state, item.entry_no);
        }
    }
    /// <summary>
    /// Performs the same rebuild, but every record is marked not entered through
    /// UpsertRegistration.
    /// </summary>
    public void LoadRegistrationsWithoutEntry(List<ClubPackets._s_tour_and_table_no> list)
    {
        ResetRegistrations();
        foreach (ClubPackets._s_tour_and_table_no item in list)
        {
            UpsertRegistration(item.club_no, item.tour_no, item.state, item.entry_no);
        }
    }
    public void RemoveTourEntry(int tourNo)
    {
        for (int i = 0; i < _registLists.Count; i++)
        {
            if (_registLists[i].tour_no == tourNo)
            {
                _registLists.RemoveAt(i);
                break;
            }
        }
    }
    public void SetTourRank(int tourNo, int rank)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.my_rank = rank;
            }
        }
    }
    public void ClearRegistrations()
    {
        _registLists.Clear();
    }
    /// <summary>
    /// Updates the state of the first matching record. The result is false whether or not a record
    /// was found; TrySetTourState reports the outcome.
    /// </summary>
    public bool SetTourState(int tourNo, PlayerStatus state)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.state = state;
                break;
            }
        }
        return false;
    }
    public bool IsBustedOut(int tourNo)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return false;
    }
    public TournamentPackets.TournamentStatePacket FindRegistrationOrNull(int tourNo, PlayerStatus state = PlayerStatus.none)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                if (PlayerStatus.none != state && state != item.state)
                {
                    return null;
                }
                return item;
            }
        }
        return null;
    }
    public void ResetRegistrations()
    {
        _registLists.Clear();
    }
    /// <summary>
    /// For an existing record, state and entry_no are overwritten and enter_yn is set true, while
    /// club_no and my_rank keep their old values. A new record starts at my_rank 1, compared with 0
    /// in UpsertRegistration.
    /// </summary>
    public void UpsertEnteredRegistration(int clubNo, int tourNo, PlayerStatus state, byte entryNo)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.state = state;
                item.entry_no = entryNo;
                item.enter_yn = true;
                return;
            }
        }
        TournamentPackets.TournamentStatePacket registration = new TournamentPackets.TournamentStatePacket();
        registration.club_no = clubNo;
        registration.tour_no = tourNo;
        registration.state = state;
        registration.my_rank = 1;
        registration.entry_no = entryNo;
        registration.enter_yn = true;
        _registLists.Add(registration);
    }
    /// <summary>
    /// Records in insertion order. tour_no stays unique as long as every addition goes through the
    /// two upsert methods.
    /// </summary>
    private List<TournamentPackets.TournamentStatePacket> _registLists = new List<TournamentPackets.TournamentStatePacket>();
    /// <summary>
    /// Returns true when the tour is busted out or when it has no record; a listed tour in any
    /// other state gives false.
    /// </summary>
    public bool IsNotBustedOut(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return true;
    }
    /// <summary>
    /// Mirrors UpsertEnteredRegistration but sets enter_yn false and starts new records at my_rank
    /// 0, so an entered record updated here loses its entered flag.
    /// </summary>
    public void UpsertRegistration(int clubNo, int tourNo, PlayerStatus state, byte entryNo)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.state = state;
                item.entry_no = entryNo;
                item.enter_yn = false;
                return;
            }
        }
        TournamentPackets.TournamentStatePacket registration = new TournamentPackets.TournamentStatePacket();
        registration.club_no = clubNo;
        registration.tour_no = tourNo;
        registration.state = state;
        registration.my_rank = 0;
        registration.entry_no = entryNo;
        registration.enter_yn = false;
        _registLists.Add(registration);
    }
    /// <summary>
    /// Delegates to FindTourRegistration with no state filter, so only a listed tour in bust_out
    /// gives true and a missing tour gives false.
    /// </summary>
    public bool IsTourBustedOut(int tourNo)
    {
        bool result = false;
        TournamentPackets.TournamentStatePacket registration = FindTourRegistration(tourNo, PlayerStatus.none);
        if (registration != null && PlayerStatus.bust_out == registration.state)
        {
            result = true;
        }
        return result;
    }
    public TournamentPackets.TournamentStatePacket FindTourRegistration(int tourNo, PlayerStatus state = PlayerStatus.none)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                if (PlayerStatus.none != state && state != item.state)
                {
                    return null;
                }
                return item;
            }
        }
        return null;
    }
    public byte GetTourEntryNo(int tourNo)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return item.entry_no;
            }
        }
        return 0;
    }
    /// <summary>
    /// True only when the tour is listed with state registed; a missing tour gives false.
    /// </summary>
    public bool IsRegistrationPending(int tourNo)
    {
        bool result = false;
        TournamentPackets.TournamentStatePacket registration = FindRegistrationOrNull(tourNo, PlayerStatus.none);
        if (registration != null && PlayerStatus.registed == registration.state)
        {
            result = true;
        }
        return result;
    }
    public bool IsRegistered(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.registed == item.state;
            }
        }
        return false;
    }
    /// <summary>
    /// Behaves the same as LoadRegistrationsWithoutEntry: it clears the list, then upserts each
    /// item as not entered.
    /// </summary>
    public void ReplaceRegistrationsWithoutEntry(List<ClubPackets._s_tour_and_table_no> list)
    {
        ResetRegistrations();
        foreach (ClubPackets._s_tour_and_table_no item in list)
        {
            UpsertRegistration(item.club_no, item.tour_no, item.state, item.entry_no);
        }
    }
    public bool IsBustedOutFlag(int tourNo, bool option = false)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                return PlayerStatus.bust_out == item.state;
            }
        }
        return false;
    }
    /// <summary>
    /// Reports whether a record for tourNo existed and received the new state. For example, a tour
    /// absent from the list leaves the list unchanged and returns false.
    /// </summary>
    public bool TrySetTourState(int tourNo, PlayerStatus state)
    {
        foreach (TournamentPackets.TournamentStatePacket item in _registLists)
        {
            if (item.tour_no == tourNo)
            {
                item.state = state;
                return true;
            }
        }
        return false;
    }
}
namespace RALVEREL.Splash
{
    /// <summary>
    /// After the base class advances the timer by deltaTime, the behaviour stops itself once _to no
    /// longer reports IsValid, so the check runs on every tick after the base update.
    /// </summary>
    public class BucketThrowBehaviour : UIThrowBehaviour
    {
        protected override void AdvanceTimer(float deltaTime)
        {
            base.AdvanceTimer(deltaTime);
            if (!_to.IsValid)
            {
                Stop();
            }
        }
    }
}
/// <summary>
/// A button whose pointer callbacks also raise its own down, up, enter and exit events, and whose
/// children are tinted from stored base colours.
/// </summary>
[AddComponentMenu("UI/GGButtonEx")]
public class GGButtonEx : Button
{
    private Image[] _images;

    private Text[] _texts;

    /// <summary>
    /// True while the children are to be drawn held down. It is read only by RefreshColors and
    /// cleared by OnEnable, pointer up and the released setters.
    /// </summary>
    private bool _pressed_yn;

    public UnityEvent GetOnUpEvent()
    {
        return mOnUp;
    }

    /// <summary>
    /// Collects every Image and Text under this object, including inactive ones and any on the
    /// object itself, and stores copies of their current colours as the undarkened bases.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        _images = GetComponentsInChildren<Image>(true);
        if (_images != null)
        {
            Image[] images = _images;
            foreach (Image image in images)
            {
                _img_colors.Add(new Color(image.color.r, image.color.g, image.color.b, image.color.a));
            }
        }
        _texts = GetComponentsInChildren<Text>(true);
        if (_texts != null)
        {
            Text[] texts = _texts;
            foreach (Text text in texts)
            {
                _text_colors.Add(new Color(text.color.r, text.color.g, text.color.b, text.color.a));
            }
        }
    }

    /// <summary>
    /// Sets interactable to the opposite of disabled and marks the button pressed, so it is drawn
    /// darkened either way: through the non-interactable branch when disabled, through the pressed
    /// branch when not.
    /// </summary>
    public void SetPressedDisabled(bool disabled)
    {
        gameObject.GetComponent<Button>().interactable = !disabled;
        _pressed_yn = true;
        RefreshColors();
    }

    public UnityEvent GetOnUpEventAlternate()
    {
        return mOnUp;
    }

    public UnityEvent onDown => mOnDown;

    public UnityEvent GetOnDownEvent()
    {
        return mOnDown;
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        base.OnPointerExit(eventData);
        mOnPointExit?.Invoke();
    }

    public UnityEvent GetOnDownEventAlternate()
    {
        return mOnDown;
    }

    /// <summary>
    /// Raises mOnUp after the base handling, then clears the pressed flag so the children go back
    /// to their base colours.
    /// </summary>
    public override void OnPointerUp(PointerEventData eventData)
    {
        base.OnPointerUp(eventData);
        mOnUp.Invoke();
        _pressed_yn = false;
        RefreshColors();
    }

    public UnityEvent GetOnDownEventSecond()
    {
        return mOnDown;
    }

    /// <summary>
    /// Works like SetPressedDisabled but clears the pressed flag, so an enabled button shows its
    /// base colours.
    /// </summary>
    public void SetDisable(bool disabled)
    {
        gameObject.GetComponent<Button>().interactable = !disabled;
        _pressed_yn = false;
        RefreshColors();
    }

    public bool IsInteractionBlocked()
    {
        return !gameObject.GetComponent<Button>().interactable;
    }

    public void SetInteractableReleased(bool interactable)
    {
        bool flag = true;
        gameObject.GetComponent<Button>().interactable = interactable == flag;
        _pressed_yn = false;
        RefreshColors();
    }

    public UnityEvent onUp => mOnUp;

    public UnityEvent GetOnDownEventThird()
    {
        return mOnDown;
    }

    public void SetInteractablePressed(bool interactable)
    {
        bool flag = true;
        gameObject.GetComponent<Button>().interactable = interactable == flag;
        _pressed_yn = true;
        RefreshColors();
    }

    /// <summary>
    /// mOnDown listeners run before the pressed look is applied.
    /// </summary>
    public override void OnPointerDown(PointerEventData eventData)
    {
        base.OnPointerDown(eventData);
        mOnDown.Invoke();
        _pressed_yn = true;
        RefreshColors();
    }

    /// <summary>
    /// A non-interactable state wins: every child is darkened by _div whatever _pressed_yn is.
    /// Otherwise each child is darkened only while pressed, and alpha always keeps its base value.
    /// </summary>
    private void RefreshColors()
    {
        if (!gameObject.GetComponent<Button>().interactable)
        {
            if (_images != null)
            {
                for (int i = 0; i < _images.Length; i++)
                {
                    _images[i].color = new Color(_img_colors[i].r * _div, _img_colors[i].g * _div, _img_colors[i].b * _div, _img_colors[i].a);
                }
            }
            // Returning here skips only the text loop, because the images were already handled
            // above.
            if (_texts == null)
            {
                return;
            }
            for (int j = 0; j < _texts.Length; j++)
            {
                _texts[j].color = new Color(_text_colors[j].r * _div, _text_colors[j].g * _div, _text_colors[j].b * _div, _text_colors[j].a);
            }
            return;
        }
        if (_images != null)
        {
            for (int k = 0; k < _images.Length; k++)
            {
                _images[k].color = new Color(_pressed_yn ? (_img_colors[k].r * _div) : _img_colors[k].r, _pressed_yn ? (_img_colors[k].g * _div) : _img_colors[k].g, _pressed_yn ? (_img_colors[k].b * _div) : _img_colors[k].b, _img_colors[k].a);
            }
        }
        if (_texts == null)
        {
            return;
        }
        for (int l = 0; l < _texts.Length; l++)
        {
            _texts[l].color = new Color(_pressed_yn ? (_text_colors[l].r * _div) : _text_colors[l].r, _pressed_yn ? (_text_colors[l].g * _div) : _text_colors[l].g, _pressed_yn ? (_text_colors[l].b * _div) : _text_colors[l].b, _text_colors[l].a);
        }
    }

    public bool IsDisable()
    {
        return !gameObject.GetComponent<Button>().interactable;
    }

    public void ResetInteractable(bool interactable)
    {
        bool flag = true;
        gameObject.GetComponent<Button>().interactable = interactable == flag;
        _pressed_yn = false;
        RefreshColors();
    }

    public UnityEvent GetOnUpEventSecond()
    {
        return mOnUp;
    }

    public UnityEvent GetOnUpEventThird()
    {
        return mOnUp;
    }

    /// <summary>
    /// Rescans the children, for instance after some were added or removed. Both arrays and colour
    /// lists are cleared first so indices stay paired. Whatever shades the children show at call
    /// time become the new bases, and nothing is repainted here.
    /// </summary>
    public void UpdateColor()
    {
        // Awake must have filled both arrays before this runs, because their Length is read
        // directly.
        if (_images.Length != 0)
        {
            Array.Resize(ref _images, 0);
        }
        if (_texts.Length != 0)
        {
            Array.Resize(ref _texts, 0);
        }
        if (_img_colors.Count > 0)
        {
            _img_colors.RemoveAll((Color x) => true);
        }
        if (_text_colors.Count > 0)
        {
            _text_colors.RemoveAll((Color x) => true);
        }
        _images = GetComponentsInChildren<Image>(true);
        if (_images != null)
        {
            Image[] images = _images;
            foreach (Image image in images)
            {
                _img_colors.Add(new Color(image.color.r, image.color.g, image.color.b, image.color.a));
            }
        }
        _texts = GetComponentsInChildren<Text>(true);
        if (_texts != null)
        {
            Text[] texts = _texts;
            foreach (Text text in texts)
            {
                _text_colors.Add(new Color(text.color.r, text.color.g, text.color.b, text.color.a));
            }
        }
    }

    /// <summary>
    /// The enter and exit events are public fields, so they are invoked through the
    /// null-conditional operator, while the private down and up events are invoked directly.
    /// </summary>
    public override void OnPointerEnter(PointerEventData eventData)
    {
        base.OnPointerEnter(eventData);
        mOnPointEnter?.Invoke();
    }

    private UnityEvent mOnDown = new UnityEvent();

    private UnityEvent mOnUp = new UnityEvent();

    public UnityEvent mOnPointEnter = new UnityEvent();

    public UnityEvent mOnPointExit = new UnityEvent();

    /// <summary>
    /// Holds the base colours of _images by index, since RefreshColors reads _img_colors[i] for
    /// _images[i]. The two must be rebuilt together, as Awake and UpdateColor do.
    /// </summary>
    private List<Color> _img_colors = new List<Color>();

    private List<Color> _text_colors = new List<Color>();

    /// <summary>
    /// Multiplier applied to red, green and blue, never alpha, when darkening. A base colour of
    /// (0.8, 0.4, 1.0, 0.5) is shown as (0.6, 0.3, 0.75, 0.5).
    /// </summary>
    private float _div = 0.75f;

    public void SetPressedDisabledAlt(bool disabled)
    {
        gameObject.GetComponent<Button>().interactable = !disabled;
        _pressed_yn = true;
        RefreshColors();
    }

    /// <summary>
    /// Each time the object is enabled the pressed flag is dropped and the colours refreshed, so a
    /// press cut off by disabling the object does not leave it darkened.
    /// </summary>
    protected override void OnEnable()
    {
        base.OnEnable();
        _pressed_yn = false;
        RefreshColors();
    }

    public UnityEvent GetOnUpEventFourth()
    {
        return mOnUp;
    }
}
namespace RALVEREL
{
    /// <summary>
    /// One selectable ban-period row: SetSelect swaps which object group is shown, and Awake labels
    /// the row's texts from its serialized period.
    /// </summary>
    public class LobbyClubMemberBanChatItem : UIMonoBehaviour
    {
        [SerializeField]
        private BlockDuration _period;

        [SerializeField]
        private Text[] _contents;

        [SerializeField]
        private GameObjectGroup _onGroup;

        [SerializeField]
        private GameObjectGroup _offGroup;

        [SerializeField]
        private Button _button;

        private bool _isSelected;

        /// <summary>
        /// Stores the flag, then activates _onGroup and hides _offGroup when selected, the reverse
        /// otherwise. IsSelected and GetSelectedFlag report this stored flag.
        /// </summary>
        public void SetSelect(bool selected)
        {
            _isSelected = selected;
            _onGroup.SetAllActiveForEach(selected);
            _offGroup.SetAllActiveForEach(!selected);
        }

        public bool GetSelectedFlag()
        {
            return _isSelected;
        }

        public BlockDuration GetPeriodAccessor()
        {
            return _period;
        }

        public Button Button => _button;

        public BlockDuration Period => _period;

        public Button GetButtonAccessor()
        {
            return _button;
        }

        public bool IsSelected => _isSelected;

        public BlockDuration GetPeriodAlt()
        {
            return _period;
        }

        /// <summary>
        /// The labels are filled once in Awake from the serialized _period, and every text in
        /// _contents gets the same label.
        /// </summary>
        private void Awake()
        {
            Text[] contents = _contents;
            foreach (Text text in contents)
            {
                text.text = ClubPermissions.GetChatBanLabel(_period);
            }
        }

        public BlockDuration GetPeriodSecond()
        {
            return _period;
        }

        public Button GetButtonSecond()
        {
            return _button;
        }
    }
}
