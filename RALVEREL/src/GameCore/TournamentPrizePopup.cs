/*
 * Shows a tournament result popup from values handed over when it opens: the reward notice, the
 * registered player count, the game variant, a bounty country group and an identity-verification
 * flag. ShowPopup stores these, fills the three highlighted hands, and picks one of three result
 * panels by prize currency and rank, sizing the panel by whether a bounty applies. Reward messages
 * that arrive through ResDataInfo for the same game key refresh the knock-out count and the inner
 * prize panel. Closing can dispose an inactive public table, and when the flag is set it leads on
 * to an identity verification prompt.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;



namespace RALVEREL
{
    public class TournamentPrizePopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeField]
        private TournamentPrizePanel _panel;

        [SerializeField]
        private RectTransform _panelRect;

        [SerializeField]
        private Style _styleNormal;

        [SerializeField]
        private Style _styleBounty;


        /// <summary>
        /// Holds a layout height for the panel; _styleNormal is applied when no bounty applies, and
        /// _styleBounty otherwise.
        /// </summary>
        [System.Serializable]
        public class Style
        {
            [SerializeField]
            public float PanelHeight;
        }

        [Header("Result")]

        [SerializeField]
        private TournamentPrizeResultPanel _topResult;

        [SerializeField]
        private TournamentPrizeResultPanel _rankedResult;

        /// <summary>
        /// Used for every casino chip prize, whatever the rank.
        /// </summary>
        [SerializeField]
        private TournamentPrizeResultPanel _notRandedResult;

        [Header("Buttons")]
        [SerializeField]
        private Button _closeButton;

        [SerializeField]
        private Button _shareButton ;

        [SerializeField]
        private Button _reentryButton;

        [SerializeField]
        private GameObject _share_btn_obj;
        
        [SerializeField]
        private GameObject _reentry_btn_obj;

        [Header("Knock Out Player")]
        [Space(24)]
       
        [SerializeField]
        private GameObject _kock_out_player_normal_obj;

        [SerializeField]
        private GameObject _kock_out_player_none_obj;

        /// <summary>
        /// Passed as the third format argument to the localized knock-out text, after the grouped
        /// count.
        /// </summary>
        [SerializeField]
        private float _knock_out_player_count_size = 22;

        [SerializeField]
        private Text _knock_out_player_count_text;

        [SerializeField]
        private Text _knock_out_player_count_none_text;

        [Header("Cards")]
        [SerializeField]
        private TournamentPrize_Card_Hand _badCard;


        [SerializeField]
        private TournamentPrize_Card_Hand _bestCard;

        [SerializeField]
        private TournamentPrize_Card_Hand _lastCard;

        private int _total_reg_player;

        private GameVariant2 _game_type;

        private TournamentPackets.P_TGM_Reward_NOTI _data;

        private CountryGroup _bounty;

        private bool _kyc_proof_of_identity_popup = false;


        /// <summary>
        /// Stays -1 until ShowPopup reads "tour_no"; the re-entry popup receives it.
        /// </summary>
        private int _tour_no = -1;
        /// <summary>
        /// Needs _data and _game_type to be set first, so ShowPopup calls it only after reading
        /// them. If several entries share a highlight type, the last one wins; a type with no entry
        /// leaves an empty list for that hand. bad_beat fills _badCard, best fills _bestCard and
        /// last fills _lastCard.
        /// </summary>
        public void CardHandShow()
        {
            List<ushort> card_nor = new List<ushort>();
            List<ushort> card_best = new List<ushort>();
            List<ushort> card_worst = new List<ushort>();

            for (int i = 0; i < _data.hand_list.Count; i++)
            {
                if (_data.hand_list[i].hand_ty == HandHighlight.bad_beat)
                {
                    card_nor = _data.hand_list[i].pcards;
                }

                if (_data.hand_list[i].hand_ty == HandHighlight.best)
                {
                    card_best = _data.hand_list[i].pcards;
                }

                if (_data.hand_list[i].hand_ty == HandHighlight.last)
                {
                    card_worst = _data.hand_list[i].pcards;
                }

            }

            // Card count comes from the variant: Omaha4 and Omaha4HL give 4, Omaha5 and Omaha5HL
            // give 5, Omaha6 and Omaha6HL give 6, and any other variant gives 2; for example,
            // Omaha5HL draws five cards per hand.
            if (GameVariant2.Omaha4 == _game_type || GameVariant2.Omaha4HL == _game_type)
            {
                SetCardHandOmaha(4, ref card_nor, ref card_best, ref card_worst);
            }
            else if (GameVariant2.Omaha5 == _game_type || GameVariant2.Omaha5HL == _game_type)
            {
                SetCardHandOmaha(5, ref card_nor, ref card_best, ref card_worst);
            }
            else if (GameVariant2.Omaha6 == _game_type || GameVariant2.Omaha6HL == _game_type)
            {
                SetCardHandOmaha(6, ref card_nor, ref card_best, ref card_worst);
            }
            else
            {
                SetCardHandOmaha(2, ref card_nor, ref card_best, ref card_worst);
            }

        }

        /// <summary>
        /// All three hands share the same card count and a size mode that
        /// CardExtensions.GetBasicType derives from the game variant.
        /// </summary>
        private void SetCardHandOmaha(int card_cnt ,ref List<ushort> card_nor, ref List<ushort> card_best, ref List<ushort> card_worst)
        {
            SizeMode card_type = CardExtensions.GetBasicType(_game_type);
            
            _badCard.SetCardHand(card_cnt, card_nor, card_type);
            _bestCard.SetCardHand(card_cnt, card_best, card_type);
            _lastCard.SetCardHand(card_cnt, card_worst, card_type);
        }

        /// <summary>
        /// A null list returns early and leaves the knock-out display as it was; the count shown
        /// comes from split, not from the list.
        /// </summary>
        private void SetUserdataFree(List<PokerMessages.P_TG_Knock_Out_User_Data> result_list, PokerMessages.P_Split split)
        {
            if (result_list == null)
            {
                return;
            }

            // A positive sent_total_cnt shows the normal object; zero or less shows the "none"
            // object instead.
            _kock_out_player_normal_obj.SetActive(split.sent_total_cnt > 0);
            _kock_out_player_none_obj.SetActive(split.sent_total_cnt <= 0);
            _knock_out_player_count_text.text =
                string.Format(Singleton2<LocalizationManager>.Instance.Translate("tournament_knock_out_count_text_v2"), NumberFormatting.FormatGrouped(split.sent_total_cnt),
                    _knock_out_player_count_size);
            // Both texts get the same string, so whichever object is visible shows the current
            // count.
            _knock_out_player_count_none_text.text =
                string.Format(Singleton2<LocalizationManager>.Instance.Translate("tournament_knock_out_count_text_v2"), NumberFormatting.FormatGrouped(split.sent_total_cnt),
                    _knock_out_player_count_size);

        }


        /// <summary>
        /// The parameters are read before CardHandShow and the panel setup because both depend on
        /// _data and _game_type.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();
           
            this._tour_no = this._vParam.GetInt("tour_no");

            _data = (TournamentPackets.P_TGM_Reward_NOTI)this._vParam.Get("data");
            _total_reg_player = this._vParam.GetInt("total_reg_player");
            _game_type = (GameVariant2)this._vParam.Get("game_type");
            // The reward notice's flag decides whether closing the popup leads on to identity
            // verification.
            _kyc_proof_of_identity_popup = this._vParam.IsTrue("kyc_proof_of_identity_popup");
            _bounty = (CountryGroup)this._vParam.Get("bounty");

          
            CardHandShow();

            // Casino chip prizes show either re-entry or share, never both, depending on
            // re_entry_yn.
            if (_data.prize_currency_ty == ItemKind.casino_chip)
            {

                _reentry_btn_obj.SetActive(_data.re_entry_yn);
                _share_btn_obj.SetActive(!_data.re_entry_yn);
                _topResult.SetActive(false);
                _rankedResult.SetActive(false);
                _notRandedResult.SetActive(true);

                // Bounty layout here needs both a bounty group and a positive bounty_prize. For
                // example, a group with bounty_prize 0 gets the normal height, and None2 is passed
                // so the panel shows no bounty.
                if (CountryGroup.None2 == _bounty || _data.bounty_prize <= 0 )
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleNormal.PanelHeight);
                    _notRandedResult.UpdateUI(_data, _total_reg_player, CountryGroup.None2);
                }
                else
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleBounty.PanelHeight);
                    _notRandedResult.UpdateUI(_data, _total_reg_player, _bounty);
                }
            }
            else if (_data.rank != 1)
            {
                _reentry_btn_obj.SetActive(false);
                _share_btn_obj.SetActive(true);
                _topResult.SetActive(false);
                _rankedResult.SetActive(true);
                _notRandedResult.SetActive(false);

                if (CountryGroup.None2 == _bounty)
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleNormal.PanelHeight);
                }
                else
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleBounty.PanelHeight);
                }

                _rankedResult.UpdateUI(_data, _total_reg_player, _bounty);
            }
            else{
                _reentry_btn_obj.SetActive(false);
                _share_btn_obj.SetActive(true);
                _topResult.SetActive(true);
                _rankedResult.SetActive(false);
                _notRandedResult.SetActive(false);

                if (CountryGroup.None2 == _bounty)
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleNormal.PanelHeight);
                }
                else
                {
                    UiTextHelpers.SetHeight(_panelRect, _styleBounty.PanelHeight);
                }

                _topResult.UpdateUI(_data, _total_reg_player, _bounty);

            }

           




            _panel.Init(_data.club_no);

           
           


            // Replays the stored notice under this popup's own key, so the key check passes and
            // the knock-out count fills at once instead of waiting for a later message.
            ResDataInfo(_data, _gcKey);


            return true;
        }

        public override PopupType2 PopupType
        { get { return PopupType2.TournamentPrize; } }

        /// <summary>
        /// The table is disposed only when it is found, its session is inactive and it is public;
        /// club and private tables are kept.
        /// </summary>
        public override void OnClickClose()
        {
            var e = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (e != null && e.Model.IsSessionInactive() && (bool)e.IsPublic)
            {
                e.Dispose();
            }
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            this.ClosePopup(false);
        }



        /// <summary>
        /// Closes this popup first, then opens re-entry with the club, tournament number, game key
        /// and name.
        /// </summary>
        public void OnClickReEntry()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            ClosePopup(false);
            Singleton2<PopupManager3>.Instance.ShowReEntry(_data.club_no, _tour_no, _gcKey, _data.tournament_name);
        }
        

        /// <summary>
        /// The club share is used only when the table is found, is not public and has a non-zero
        /// club number; every other case, including no table found, uses the public share.
        /// </summary>
        public void OnClickShare()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);

            var e = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (e != null && (bool)e.IsPublic == false && e.ClubNo != 0)
            {
                DLinkShareHelper.ShareClubTournamentResult(Singleton2<UserAccount>.Instance.GetUserId(), _data.tournament_name
                    , Singleton2<UserAccount>.Instance.GetNickname(), e.ClubNo.ToString());
            }
            else
            {
                DLinkShareHelper.SharePublicTournamentResult(Singleton2<UserAccount>.Instance.GetUserId(), _data.tournament_name
                    , Singleton2<UserAccount>.Instance.GetNickname());
            }
        }

        /// <summary>
        /// Button listeners are added here, once per component start.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            _closeButton.onClick.AddListener(OnClickClose);
            _shareButton.onClick.AddListener(OnClickShare);
            _reentryButton.onClick.AddListener(OnClickReEntry);
        }


        /// <summary>
        /// The base handler always runs; the key check only stops the knock-out update and panel
        /// forwarding for messages meant for another game.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder _params,long _key)
        {
            base.ResDataInfo(_params, _key);

           

            if (_gcKey != _key)
            {
                 return;
            }

           

            // Accepts either the full reward notice or its split variant. Other message types skip
            // the knock-out update but are still forwarded to _panel.
            var data = _params as TournamentPackets.P_TGM_Reward_NOTI;
            if (data != null)
            {
                SetUserdataFree(data.knock_out_list, data.split_data);
            }
            else
            {
                var data_split = _params as TournamentPackets.P_TGM_Reward_NOTI_SPLIT;
                if (data_split != null)
                {
                    SetUserdataFree(data_split.knock_out_list, data_split.split_data);
                }
            }

            _panel.ResDataInfo(_params);
        }

        /// <summary>
        /// With bDispose true it returns without calling the base close or the identity step.
        /// Otherwise the popup closes first, and then the identity verification prompt follows if
        /// the flag was set.
        /// </summary>
        public override void ClosePopup(bool bDispose = false)
        {
            if (bDispose)
            {
                return;
            }
            else
            {
                base.ClosePopup(bDispose);

                if (_kyc_proof_of_identity_popup == true)
                {
                    INetworkClient client;

                    // If a relay client is available it takes the prompt directly; otherwise an
                    // action keyed by KYCVerifyYourIdentity is added to the main lobby through
                    // AddSorted, and it shows the verification popup later.
                    if (NetworkBridge.TryGetRelay(out client))
                    {
                        client.Handle(KycPopupType.kyc_proof_of_identity_popup);
                    }
                    else
                    {
                        Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.KYCVerifyYourIdentity, () =>
                        {
                                Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true);
                        }));
                    }

                }
            }


        }
    }
}
