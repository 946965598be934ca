/*
 * Jackpot-winner notice view that fills one or two avatar slots and a currency amount, and drives
 * an open/close animation. Setting a property refreshes its widgets at once. Opening toggles the
 * animated node back on. A button click or a "Close" animation event sets the animator's Close
 * flag. A later "Hide" animation event deactivates the node.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;
    using UnityEngine.Events;
    using Loxodon.Framework.Interactivity;

    public class BBJWinnerNoti : ViewBase<JackpotOtherResultViewModel>, IAnimationEventListener
    {
        /// <summary>
        /// Animator bool parameter name; it is hashed once in Awake so SetBool avoids string
        /// lookups.
        /// </summary>
        private const string AnimKeyClose = "Close";
        /// <summary>
        /// Animation event string parameters compared in OnAnimationEvent; "Close" shares its text
        /// with the animator key but is matched separately.
        /// </summary>
        private const string AnimEventClose = "Close";
        private const string AnimEventHide = "Hide";
        private int _animHashClose;

        [SerializeField] private Button _button = null;
        [Header("Animator"), SerializeField]
        private GameObject _animNode = null;
        [SerializeField] private Animator _animator = null;
        [Header("Single"), SerializeField]
        private GameObjectWrapper _singleAvatarObj = null;
        [SerializeField] private UIAvatar _singleAvatar = null;
        [SerializeField] private Text _singleBlindInfo = null;
        [Header("Double"), SerializeField]
        private GameObjectWrapper _doubleAvatarObj = null;
        /// <summary>
        /// Indexed as 0 (left) and 1 (right) by the avatar setters, so it needs at least two
        /// elements.
        /// </summary>
        [SerializeField] private UIAvatar[] _doubleAvatars = null;
        [SerializeField] private Text _doubleBlindInfo = null;
        [Space, SerializeField] private BBJCurrency _bbjCurrency = null;

        private long _currency = 0;
        private int _unionNo = 0;
        private UserProfile _avatarDataLeft = null;
        private UserProfile _avatarDataRight = null;

        private readonly UnityEvent<ClubPackets2.P_Club_Jackpot_Other_Result_INFO> _onPlay = new UnityEvent<ClubPackets2.P_Club_Jackpot_Other_Result_INFO>();

        #region Behaviour
        private void Awake()
        {
            // Computed before anything can call OnRecieve, which uses the hash.
            _animHashClose = Animator.StringToHash(AnimKeyClose);
            // The notice starts hidden until an open request activates it.
            _animNode.SetActive(false);
        }

        protected override void Start()
        {
            base.Start();
            _button.onClick.AddListener(OnClick);
        }

        /// <summary>
        /// Deactivating an already active node before activating it makes Unity reset its Animator,
        /// so a repeated open replays the opening animation from its default state.
        /// </summary>
        private void OnOpenRequested(object sender, InteractionEventArgs e)
        {
            if (_animNode.activeSelf)
            {
                _animNode.SetActive(false);
            }
            _animNode.SetActive(true);
        }
        #endregion Behaviour

        /// <summary>
        /// The left profile feeds both the single-winner slot and the first double-winner slot;
        /// null hides both instead of clearing their contents.
        /// </summary>
        public UserProfile AvatarDataLeft
        {
            get { return _avatarDataLeft; }
            set
            {
                _avatarDataLeft = value;

                if (null == _avatarDataLeft)
                {
                    _singleAvatar.SetActive(false);
                    _doubleAvatars[0].SetActive(false);
                    return;
                }

                _singleAvatar.SetActive(true);
                _doubleAvatars[0].SetActive(true);
                _singleAvatar.ProfileImageData = _avatarDataLeft.ProfileImageData;
                _singleAvatar.NickName = _avatarDataLeft.NickName;
                _doubleAvatars[0].ProfileImageData = _avatarDataLeft.ProfileImageData;
                _doubleAvatars[0].NickName = _avatarDataLeft.NickName;
            }
        }

        /// <summary>
        /// Only the second double-winner slot depends on the right profile; null hides that slot.
        /// </summary>
        public UserProfile AvatarDataRight
        {
            get { return _avatarDataRight; }
            set
            {
                _avatarDataRight = value;

                if (null == _avatarDataRight)
                {
                    _doubleAvatars[1].SetActive(false);
                    return;
                }

                _doubleAvatars[1].SetActive(true);
                _doubleAvatars[1].ProfileImageData = _avatarDataRight.ProfileImageData;
                _doubleAvatars[1].NickName = _avatarDataRight.NickName;
            }
        }

        /// <summary>
        /// Currency and UnionNo each redraw the amount on set. When both change, the redraw after
        /// the last assignment uses both new values.
        /// </summary>
        public long Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                InvalidateCurrency();
            }
        }
        public int UnionNo
        {
            get { return _unionNo; }
            set
            {
                _unionNo = value;
                InvalidateCurrency();
            }
        }
        /// <summary>
        /// Listeners subscribe through this read-only accessor; the event instance itself is never
        /// replaced.
        /// </summary>
        public UnityEvent<ClubPackets2.P_Club_Jackpot_Other_Result_INFO> onPlay { get { return _onPlay; } }

        private void InvalidateCurrency()
        {
            // The currency symbol is looked up by union number through the lobby manager
            // singleton, so it must exist whenever either property is set.
            var type = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbolByUnion(_unionNo));
            _bbjCurrency.SetCurrency(_currency, type, true);
        }

        private void OnClick()
        {
            OnRecieve();
        }

        private void OnRecieve()
        {

            // Ignored while the notice is hidden, so clicks or events after Hide do not touch the
            // animator.
            if (!_animNode.activeSelf)
            {
                return;
            }
            _animator.SetBool(_animHashClose, true);
        }

        public void OnAnimationEvent(AnimationEvent e)
        {
            string s = e.stringParameter;
            // "Hide" ends the sequence by hiding the node; "Close" routes through the same guarded
            // path as a click.
            if (s == AnimEventHide)
            {
                _animNode.SetActive(false);
            }
            else if (s == AnimEventClose)
            {
                OnRecieve();
            }
        }
    }
}
