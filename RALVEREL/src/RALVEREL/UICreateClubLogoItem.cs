/*
 * Represents one selectable club logo button. Clicks are forwarded to subscribers along with the
 * item itself. Selection toggles a set of highlight objects. The logo sprite is either set
 * directly or queued for loading by address, and the image stays hidden until it loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace RALVEREL
{
    public class UICreateClubLogoItem : UIMonoBehaviour
    {
        [SerializeField]
        [Space]
        private Button _button;
        [SerializeField]
        private Image _logo;
        [SerializeField]
        private GameObject[] _selectionObjs;
        
        private bool _isSelected;
        private string _spriteName = string.Empty;

        /// <summary>
        /// Created once and exposed read-only, so listeners attach to this single instance and stay
        /// attached for the item's lifetime.
        /// </summary>
        private readonly UnityEvent<UICreateClubLogoItem> _onClickEvent = new UnityEvent<UICreateClubLogoItem>();

        public UnityEvent<UICreateClubLogoItem> onClick  {
            get {
                return _onClickEvent;
            }
        }

        /// <summary>
        /// Returns early when the state is unchanged unless force is set, which lets callers resync
        /// the highlight objects anyway; each object is toggled only when its active state differs.
        /// </summary>
        public void SetSelect( bool isSelected, bool force = false ) {
            if ( !force && _isSelected == isSelected )
            {
                return;
            }
            _isSelected = isSelected;
            foreach (GameObject selectionObj in _selectionObjs)
            {
                if ( selectionObj.activeSelf != isSelected )
                {
                    selectionObj.SetActive( isSelected );
                }
            }
        }

        public bool IsSelected {
            get {
                return _isSelected;
            }
        }

        void OnClick() {
            onClick?.Invoke(this);
        }

        void OnLogoLoaded() {
            _logo.gameObject.SetActive( true );
        }

        public void SetSprite( Sprite sprite ) {
            _logo.sprite = sprite;
        }

        /// <summary>
        /// The listener is registered once in Awake, so each button click raises onClick once.
        /// </summary>
        void Awake() {
            _button.onClick.AddListener( OnClick );
        }

        /// <summary>
        /// Stores the name without loading anything, unlike SetLocalSprite.
        /// </summary>
        public void SetSpriteName( string spriteName ) {
            _spriteName = spriteName;
        }

        /// <summary>
        /// Prefixes the name to form the address. When the loader accepts the request, the image is
        /// hidden and OnLogoLoaded shows it again; otherwise its visibility is left unchanged.
        /// </summary>
        public void SetLocalSprite( string spriteName )
        {
            _spriteName = spriteName;
            if ( ImageLoader.Instance.TryQueueSpriteForAddress( "ggi_Big" + spriteName, _logo, OnLogoLoaded, false ) )
            {
                _logo.gameObject.SetActive( false );
            }
        }

        public string SpriteName {
            get {
                return _spriteName;
            }
        }
    }
}
