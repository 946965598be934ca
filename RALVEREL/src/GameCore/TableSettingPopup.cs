/*
 * In-game table settings popup. ShowPopup copies the stored sound, vibration, chips-in-BB and
 * smart-focus settings into toggles, and the stored card style into a carousel, where the user
 * edits them locally. The card style is kept in _card_style, with _pre_card_style as the value it
 * is compared against. The carousel, the arrow buttons and public setters all update it and the
 * arrow button states. OnClickOKButton closes the popup, saves each toggle that differs from its
 * stored setting and the card style if it changed. If anything changed, it tells the server over
 * the relay or the table socket, or applies the settings locally when neither is available.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TableSettingPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private ToggleEffect2 _soundToggle;

        [SerializeField]
        private GameObject _vibrationObj;
        [SerializeField]
        private ToggleEffect2 _vibrationToggle;

        [SerializeField]
        private ToggleEffect2 _chipInBBToggle;

        [SerializeField]
        private ToggleEffect2 _smartFocusToggle;

        [SerializeField]
        private Button _autoTopUpButton;
        [SerializeField]
        private Button _customizeBettingButton;

        [SerializeField]
        [Header("Cards")]
        private InGame_Card_Style_Body  _panel;
        [SerializeField]
        private Button  _cardLeftButton;
        [SerializeField]
        private Button  _cardRightButton;

        [SerializeField]
        [Space]
        private Button  _confirmButton;

        /// <summary>
        /// Card style read at open time. OnClickOKButton compares against it to detect a change.
        /// </summary>
        int _pre_card_style;
        int _card_style;
        /// <summary>
        /// The number of card styles, so valid indices run from 0 to 2.
        /// </summary>
        const int _c_card_style_max = 3;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1L);

            // 유효하지 않은 인자
            if (_vParam == null)
            {
                // By the time this runs, the base show and the popup sound have already happened.
                Logger.LogError("TableSettingPopup", "ShowPopup - _vParam is null");
                return false;
            }

            // 카드 스타일        
            _pre_card_style = _card_style = Singleton2<OptionsManager>.Instance.Setting.GetCardStyleIndex();
            // Both the baseline and the working card style start from the stored index.
            _panel.Init( this, _c_card_style_max, _card_style);

            // Vibration Check
            _vibrationObj.SetActive( false == AppEnvironment.IsWindowsPlatform());
            _vibrationToggle.SetSelect( Singleton2<OptionsManager>.Instance.Setting.Vibration);

            _soundToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.SoundEffect);

            _chipInBBToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb());
            _smartFocusToggle.SetSelect(Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled());
            UpdateCardSyleButton();
            return true;
        }



        /// <summary>
        /// 스냅 완료 - 카드 스타일 변경
        /// </summary>
        public void OnSnapEnd(int new_index)
        {
            // Accepts indices 0 to 2. It only updates the buttons and does not call the panel's
            // change_card_style.
            if (0 > new_index || new_index >= _c_card_style_max) return;

            _card_style = new_index;
            UpdateCardSyleButton();
        }


        public void SetCardStyle(int new_index)
        {
            // Accepts only 0 and 1, a narrower range than OnSnapEnd and SetCardStyleClamped.
            if (0 > new_index || new_index >= 2) return;

            _card_style = new_index;
            UpdateCardSyleButton();
        }


        /// <summary>
        /// 버튼 상태 변경
        /// </summary>
        private void UpdateCardSyleButton()
        {
            // The left arrow is disabled at index 0 and the right arrow at index 2.
            _cardLeftButton.GetComponent<Button>().interactable = (_card_style != 0);
            _cardRightButton.GetComponent<Button>().interactable = (_card_style != _c_card_style_max - 1);
        }

        /// <summary>
        /// 이전 카드 스타일 선택
        /// </summary>
        private void ClickOnTableCardL()
        {
            ChangeCardStyle( -1);
        }
        /// <summary>
        /// 다음 카드 스타일 선택
        /// </summary>
        private void ClickOnTableCardR()
        {
            ChangeCardStyle( 1);
        }

        public void OpenCustomBettingPage()
        {
            // OpenCustomBettingPage, OnClickCustomBetting and OpenCustomBettingPanel all make the
            // same call. Only OnClickCustomBetting is wired to a button, in Awake.
            Singleton2<PopupManager3>.Instance.OpenCustomizeSettingPopup(_gcKey);
        }

        public void OnClickCustomBetting()
        {
            Singleton2<PopupManager3>.Instance.OpenCustomizeSettingPopup(_gcKey);
        }

        protected override void Awake()
        {
            base.Awake();

            _autoTopUpButton.onClick.AddListener(OnClickAutoTopUpPopup);

            _customizeBettingButton.onClick.AddListener(OnClickCustomBetting);

            _cardLeftButton.onClick.AddListener( ClickOnTableCardL);
            _cardRightButton.onClick.AddListener( ClickOnTableCardR);

            _confirmButton.onClick.AddListener(OnClickOKButton);
        }

        /// <summary>
        /// 오토탑업 클릭 - autotopup 등록
        /// </summary>
        private void OnClickAutoTopUpPopup()
        {
            bool gameStarted = false;
            PageController pc = Singleton2<GameViewRegistry>.Instance.GetPageController();
            // The popup stays open only when a page controller exists and reports the lobby layout
            // as active. In every other case it is closed before the auto top-up popup opens.
            if (pc != null)
            {
                gameStarted = pc.IsLobbyLayoutActive();
            }
            if (!gameStarted)
            {
                ClosePopup(false);
            }

            
            Singleton2<PopupManager3>.Instance.ShowAutoTopUpPopup(_gcKey);
        }



        public override PopupType2 PopupType => PopupType2.InGameTableSetting;




        public void SetCardStyleClamped( int wVal)
        {
            // Accepts 0 to 2, the same range as the carousel. The buttons are
            // updated by UpdateCardStyle, not UpdateCardSyleButton.
            if( wVal < 0 || wVal >= _c_card_style_max)
            {
                return;
            }

            // 현재 카드스타일 수정
            _card_style = wVal;

            // 좌우 이동 버튼 업데이트
            UpdateCardStyle();
        }


        /// <summary>
        /// 좌우 버튼 상태 변경
        /// </summary>
        private void UpdateCardStyle()
        {
            _cardLeftButton.GetComponent<Button>().interactable = (0 != _card_style);
            _cardRightButton.GetComponent<Button>().interactable = (_c_card_style_max - 1 != _card_style);

        }

            
        public void OpenCustomBettingPanel()
        {
            Singleton2<PopupManager3>.Instance.OpenCustomizeSettingPopup(_gcKey);
        }



        /// <summary>
        /// OK 버튼 선택
        /// </summary>
        public void OnClickOKButton()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // The popup is closed before the comparison, so the saves below still run after
            // closing.
            this.OnClickClose();

            // 바뀐곳이 있는지 체크
            bool isChange = false;

            // 진동
            if (false == AppEnvironment.IsStandaloneBuild()
                && _vibrationToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.Vibration)
            {
                /**
                 * is_Change를 체크하는 부분에서 항목비교 -> 결과확인의 로직을 처리할 수 있지만
                 * 현재 클래스에서 바뀔 값은 모두 글로벌셋팅에서 관리되므로 아래와 같이 작성한다
                 */
                isChange = true;
                Singleton2<OptionsManager>.Instance.Setting.SaveVibrationSetting();
            }

            // 사운드
            if (_soundToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.SoundEffect)
            {
                isChange = true;
                Singleton2<OptionsManager>.Instance.Setting.SaveSoundSetting();
            }

            // 빅블라인드 올인 체크
            if (_chipInBBToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.IsChipsInBb())
            {
                isChange = true;
                Singleton2<OptionsManager>.Instance.Setting.SaveChipsInBbSetting();
            }

            // 스마트 포커스
            if (_smartFocusToggle.IsSelected() != Singleton2<OptionsManager>.Instance.Setting.IsSmartFocusEnabled())
            {
                isChange = true;
                Singleton2<OptionsManager>.Instance.Setting.SaveSmartFocusSetting();
            }

            // 카드
            if (_pre_card_style != _card_style)
            {
                // The card style counts as changed whenever it differs from the value read at open
                // time, even if the user later returned to it.
                Singleton2<OptionsManager>.Instance.Setting.SetCardStyleIndex(_card_style);
                isChange = true;
            }

            // OK 버튼 기능 수행
            if (isChange)
            {
                {
                    // A relay connection takes priority. It only sends the reload request and
                    // returns, so ApplySettings is not called on this path.
                    if (NetworkBridge.TryGetRelay(out INetworkClient pc))
                    {
                        pc.Serialize<LobbyPacketIds.ReloadGameSettingRequest>(new LobbyPacketIds.ReloadGameSettingRequest(), false);
                        return;
                    }
                }

                if ( NetworkBridge.TryGetSocket( out ITableClient pGLC))
                {
                    // With a table socket, the settings are applied under -1 before the reload
                    // notice is sent.
                    Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1L);
                    pGLC.SendPacket<LobbyPacketIds.ReloadGameSettingInfo>(new LobbyPacketIds.ReloadGameSettingInfo(), false);
                    return;
                }

                // With no relay or socket, the settings are applied locally under this popup's
                // _gcKey. If nothing changed, nothing is applied or sent.
                Singleton2<OptionsManager>.Instance.Setting.ApplySettings(_gcKey);
            }
        }

        /// <summary>
        /// 카드 스타일을 순환하며 변경
        /// </summary>
        private void ChangeCardStyle(int delta)
        {
            // Adding the maximum keeps the sum non-negative before the modulo. From 0 with -1, (0
            // - 1 + 3) % 3 = 2, and from 2 with +1, (2 + 1 + 3) % 3 = 0.
            _card_style = (_card_style + delta + _c_card_style_max) % _c_card_style_max;
            _panel.change_card_style(_card_style);
            UpdateCardSyleButton();
        }
    }
}
