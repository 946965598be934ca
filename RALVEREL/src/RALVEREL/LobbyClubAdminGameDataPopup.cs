/*
 * Shows a full-screen popup of club game-data history. On show it resets the rect offsets, passes
 * the club number from the popup parameters to the panel and opens the All category. Start wires
 * six category buttons, and each one calls the panel's Show with its category. Incoming packets go
 * to the base first and then to the panel.
 */
using tortenia;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubAdminGameDataPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private LobbyClubAdminGameDataPanel _panel;
        [SerializeField] private Button[] _gameTypeButton;

        public override PopupType2 PopupType
        {
            get { return PopupType2.ClubData_History; }
        }

        public override bool ShowPopup()
        {
            RectTransform rect = transform.GetComponent<RectTransform>();
        
            // Double comparison reads as "rect is not null". The offsets are reset only when a
            // RectTransform exists.
            if (rect == null == false)
                UiTextHelpers.ResetOffsets(rect);
            
            int show_index = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(show_index);
            updateSHOButton(GameCategory2.All2);
            
            return true;
        }

        public override void ResDataInfo(pk_encoder packet)
        {
            base.ResDataInfo(packet);
            
            _panel.ResDataInfo(packet);
        }
		
        protected override void Start()
        {
            base.Start();
            
            // The array needs at least six elements in the order All, NLNH, PLO, SHO, SNG, MTT. A
            // shorter array throws IndexOutOfRangeException here.
            _gameTypeButton[0].onClick.AddListener(OnClick_ALL);
            _gameTypeButton[1].onClick.AddListener(OnClick_NLNH);
            _gameTypeButton[2].onClick.AddListener(OnClick_PLO);
            _gameTypeButton[3].onClick.AddListener(OnClick_SHO);
            _gameTypeButton[4].onClick.AddListener(OnClick_SNG);
            _gameTypeButton[5].onClick.AddListener(OnClick_MTT);
        }

        private void OnClick_ALL()
        {
            updateSHOButton(GameCategory2.All2);
        }
        
        private void OnClick_NLNH()
        {
            updateSHOButton(GameCategory2.NoLimitHoldem);
        }
        
        private void OnClick_PLO()
        {
            updateSHOButton(GameCategory2.PotLimitOmaha);
        }
        
        private void OnClick_SHO()
        {
            updateSHOButton(GameCategory2.ShortDeck);
        }
        
        private void OnClick_SNG()
        {
            updateSHOButton(GameCategory2.SitAndGo);
        }
        
        private void OnClick_MTT()
        {
            updateSHOButton(GameCategory2.Tournament2);
        }

        /// <summary>
        /// Despite the name, this handles every category. Each call passes a fresh key from
        /// alloc_sequential_key along with the category.
        /// </summary>
        private void updateSHOButton(GameCategory2 type)
        {
            _panel.Show(type, DataManager.Instance.alloc_sequential_key());
        }
    }
}
