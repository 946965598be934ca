/*
 * Runs the club's create-new-table popup, which switches between ring-game, sit-and-go and
 * tournament panels and can open any of them in template-detail mode. ShowPopup reads the club
 * number, open type, game variant, optional template packets and table type from _vParam, then
 * initialises all three panels. It then either requests the latest blind list or, for a cash
 * table, loads a template straight away. The blinds response arrives through ResDataInfo, is
 * stored once and handed to every panel, after which a template view or the tab for
 * _new_table_open is shown. Every response is also forwarded to the panel matching
 * _new_table_open, so that field decides both which panel is visible and which one receives data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static ClubPackets;
using static ClubPackets3;
using Cysharp.Threading.Tasks;
using tortenia;
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Create_Game_New_Table_Popup : BasePopupMonoBehaviour
    {
        [SerializeField]
        Lobby_Create_Game_New_Table_NLH_Panel _new_table_nlh_panel;

        [SerializeField]
        Lobby_Create_Game_New_Table_MTT_Panel _new_table_mtt_panel;

        [SerializeField]
        Lobby_Create_Game_New_Table_SNG_Panel _new_table_sng_panel;

        [SerializeField]
        Text _popup_title_text;

        /// <summary>
        /// Stays -1 until ShowPopup reads the club number from the popup parameters.
        /// </summary>
        int _club_no = -1;
        /// <summary>
        /// Current panel. It is set by ShowPopup and by each tab and template method, and read by
        /// ResDataInfo and GetSINo to route data and pick table types.
        /// </summary>
        public PopupOpenType _new_table_open;
        public GameVariant2 _game_type;

        /// <summary>
        /// LoadTemplete uses the first non-null packet in the order ring, tournament, sit-and-go,
        /// and OnClickClose clears all three.
        /// </summary>
        public P_Club_Ring_Templ_Detail_RES _ring_templete_pk;
        public P_Club_Mtt_Templ_Detail_RES _mtt_templete_pk;
        public P_Club_Sng_Templ_Detail_RES _sng_templete_pk;
        /// <summary>
        /// Null until the first successful blinds response, and later responses are ignored once it
        /// is set.
        /// </summary>
        List<P_Blind_Pair> _blind_pair_list;
        bool _can_create_union_game;
        /// <summary>
        /// Table type from the popup parameters. It decides whether blinds are requested and is
        /// converted to tournament and sit-and-go table types for those panels.
        /// </summary>
        private TableTypeId _si_no;

        /// <summary>
        /// The numeric values matter because ShowPopup casts the integer open_type parameter
        /// straight to this enum: 0 is ring, 1 sit-and-go and 2 tournament.
        /// </summary>
        public enum PopupOpenType
        {
            new_ring_game = 0,
            new_sng_game = 1,
            new_mtt_game = 2,
        }

        void HandlerP_Tour_Blinds_Latest_RES(P_Tour_Blinds_Latest_RES response)
        {
            if (response.err_cd != ErrorCode2.no_error) return;

            // Only the first successful response is applied, so a repeated blinds response cannot
            // push the lists again or reopen a tab.
            if (_blind_pair_list != null) return;

            _blind_pair_list = response.data_list;
            _new_table_nlh_panel.SetBlindList(response.data_list);
            _new_table_sng_panel.SetBlindList(response.data_list);
            _new_table_mtt_panel.SetBlindList(response.data_list);

            // With no template packet present, fall back to the plain creation tab chosen when the
            // popup was opened.
            if (false == LoadTemplete())
            {
                if (PopupOpenType.new_ring_game == _new_table_open)
                {
                    OnClickRingGameTab();
                }
                else if (PopupOpenType.new_sng_game == _new_table_open)
                {
                    OnClickSngTab();
                }
                else if (PopupOpenType.new_mtt_game == _new_table_open)
                {
                    OnClickTournamentTab();
                }
            }
        }

        public override void ClosePopup(bool fadeOutBgPanelBg = false)
        {
            base.ClosePopup(fadeOutBgPanelBg);
        }

        public void OnClickTournamentTab()
        {
            _new_table_open = PopupOpenType.new_mtt_game;

            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_create_new_table"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.mtt_game));

            _new_table_nlh_panel.gameObject.SetActive(false);
            _new_table_sng_panel.gameObject.SetActive(false);
            _new_table_mtt_panel.gameObject.SetActive(true);

            // The tournament panel is set up again on each switch to this tab, using the club
            // number and union flag stored by ShowPopup.
            _new_table_mtt_panel.InitialSetting(_club_no, _can_create_union_game);
        }

        public void OnClickRingGameTab()
        {
            _new_table_open = PopupOpenType.new_ring_game;

            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_create_new_table"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.None2));

            _new_table_nlh_panel.gameObject.SetActive(true);
            _new_table_sng_panel.gameObject.SetActive(false);
            _new_table_mtt_panel.gameObject.SetActive(false);

            // Ring panel setup is asynchronous and not awaited; Forget lets the click handler
            // return at once.
            _new_table_nlh_panel.InitialSettingAsync().Forget();
        }

        public void OnCompleteMttReEntry()
        {
            _new_table_mtt_panel.OnCompleteReEntry();
        }

        /// <summary>
        /// Scans every pair, so if several share the speed the last one wins, and -1 is returned
        /// when none matches. The blinds response must already have filled _blind_pair_list.
        /// </summary>
        public int GetBlindInterval(AnimationSpeed speedType)
        {
            var interval = -1;
            foreach (var blinds in _blind_pair_list)
            {
                if (speedType == blinds.speed)
                {
                    interval = blinds.blind_interval;
                }
            }

            return interval;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Template packets are dropped before the close animation, so a later LoadTemplete on
            // this instance finds none.
            _ring_templete_pk = null;
            _mtt_templete_pk = null;
            _sng_templete_pk = null;
            StartCoroutine(CloseBgImage());
        }

        IEnumerator CloseBgImage()
        {
            // Plays and waits for the full-screen slide-out when that animator is attached;
            // otherwise the popup closes at once.
            var obj = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (obj != null)
            {
                yield return StartCoroutine(obj.MoveOutFullScreen());
            }
            ClosePopup();
        }

        /// <summary>
        /// Maps open type, game variant and Omaha button to a table type. For example, ring game,
        /// Omaha4, buttonIndex 1 and isHL true give OM5HL_RING. Any buttonIndex other than 0 or 1
        /// selects the OM6 types, and variants other than Holdem, SixPlusHo and Omaha4 return none.
        /// </summary>
        public TableTypeId GetSINo(int buttonIndex, bool isHL)
        {
            var siNo = TableTypeId.none;

            if (PopupOpenType.new_ring_game == _new_table_open)
            {
                if (GameVariant2.Holdem == _game_type)
                {
                    return TableTypeId.HO_RING;
                }
                else if (GameVariant2.SixPlusHo == _game_type)
                {
                    return TableTypeId.SHO_RING;
                }
                else if (GameVariant2.Omaha4 == _game_type)
                {
                    if (buttonIndex == 0)
                    {
                        return isHL ? TableTypeId.OM4HL_RING : TableTypeId.OM4_RING;
                    }
                    else if (buttonIndex == 1)
                    {
                        return isHL ? TableTypeId.OM5HL_RING : TableTypeId.OM5_RING;
                    }
                    else
                    {
                        return isHL ? TableTypeId.OM6HL_RING : TableTypeId.OM6_RING;
                    }
                }
            }
            else if (PopupOpenType.new_mtt_game == _new_table_open)
            {
                if (GameVariant2.Holdem == _game_type)
                {
                    return TableTypeId.HO_MTT;
                }
                else if (GameVariant2.SixPlusHo == _game_type)
                {
                    return TableTypeId.SHO_MTT;
                }
                else if (GameVariant2.Omaha4 == _game_type)
                {
                    if (buttonIndex == 0)
                    {
                        return isHL ? TableTypeId.OM4HL_MTT : TableTypeId.OM4_MTT;
                    }
                    else if (buttonIndex == 1)
                    {
                        return isHL ? TableTypeId.OM5HL_MTT : TableTypeId.OM5_MTT;
                    }
                    else
                    {
                        return isHL ? TableTypeId.OM6HL_MTT : TableTypeId.OM6_MTT;
                    }
                }
            }
            else if (PopupOpenType.new_sng_game == _new_table_open)
            {
                if (GameVariant2.Holdem == _game_type)
                {
                    return TableTypeId.HO_SNG;
                }
                else if (GameVariant2.SixPlusHo == _game_type)
                {
                    return TableTypeId.SHO_SNG;
                }
                else if (GameVariant2.Omaha4 == _game_type)
                {
                    if (buttonIndex == 0)
                    {
                        return isHL ? TableTypeId.OM4HL_SNG : TableTypeId.OM4_SNG;
                    }
                    else if (buttonIndex == 1)
                    {
                        return isHL ? TableTypeId.OM5HL_SNG : TableTypeId.OM5_SNG;
                    }
                    else
                    {
                        return isHL ? TableTypeId.OM6HL_SNG : TableTypeId.OM6_SNG;
                    }
                }
            }

            return siNo;
        }

        /// <summary>
        /// Handles popup-level responses first, then forwards every response, including those, to
        /// the panel for the current open type.
        /// </summary>
        public override void ResDataInfo(pk_encoder response)
        {
            base.ResDataInfo(response);

            switch (response)
            {
                case P_Club_Mtt_Create_Game_RES res:
                {
                    if (res.err_cd == ErrorCode2.no_error)
                    {
                        // A successful tournament creation closes the popup, and the response is
                        // still forwarded to the panel below.
                        ClosePopup();
                    }

                    break;
                }
                case P_Tour_Blinds_Latest_RES res:
                {
                    HandlerP_Tour_Blinds_Latest_RES(res);
                    break;
                }
            }

            switch (_new_table_open)
            {
                case PopupOpenType.new_ring_game:
                {
                    _new_table_nlh_panel.ResDataInfo(response);
                    break;
                }

                case PopupOpenType.new_sng_game:
                {
                    _new_table_sng_panel.ResDataInfo(response);
                    break;
                }

                case PopupOpenType.new_mtt_game:
                {
                    _new_table_mtt_panel.ResDataInfo(response);
                    break;
                }

                // Reached only when _new_table_open holds a value outside the three members, such
                // as an unexpected open_type parameter.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public override PopupType2 PopupType => PopupType2.ClubCreateGameNewTable;

        public void OnClickSngTab()
        {
            _new_table_open = PopupOpenType.new_sng_game;
            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_create_new_table"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.sng_game));
            _new_table_nlh_panel.gameObject.SetActive(false);
            _new_table_sng_panel.gameObject.SetActive(true);
            _new_table_mtt_panel.gameObject.SetActive(false);
            _new_table_sng_panel.InitialSetting(_club_no, _can_create_union_game);
        }

        /// <summary>
        /// Shows the ring panel in template-detail mode, with the template-detail title in place of
        /// the create-new-table title.
        /// </summary>
        public void NLH_TempleteDetail()
        {
            _new_table_open = PopupOpenType.new_ring_game;

            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_templete_detail"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.None2));

            _new_table_nlh_panel.gameObject.SetActive(true);
            _new_table_sng_panel.gameObject.SetActive(false);
            _new_table_mtt_panel.gameObject.SetActive(false);

            _new_table_nlh_panel.TempleteLoadDisplayAsync().Forget();
        }

        /// <summary>
        /// Checks ring, then tournament, then sit-and-go templates and opens the first one present.
        /// A false result tells the caller to open a plain tab instead.
        /// </summary>
        public bool LoadTemplete()
        {
            if (_ring_templete_pk != null)
            {
                NLH_TempleteDetail();
                return true;
            }
            else if (_mtt_templete_pk != null)
            {
                MTT_TempleteDetail();
                return true;
            }
            else if (_sng_templete_pk != null)
            {
                SNG_TempleteDetail();
                return true;
            }

            return false;
        }

        public void MTT_TempleteDetail()
        {
            _new_table_open = PopupOpenType.new_mtt_game;

            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_templete_detail"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.mtt_game));

            _new_table_nlh_panel.gameObject.SetActive(false);
            _new_table_mtt_panel.gameObject.SetActive(true);
            _new_table_sng_panel.gameObject.SetActive(false);

            _new_table_mtt_panel.TempleteLoadDisplay(_club_no);
        }

        public void SNG_TempleteDetail()
        {
            _new_table_open = PopupOpenType.new_sng_game;

            _popup_title_text.text = string.Format("{0} - {1}", Singleton2<LocalizationManager>.Instance.Translate("title_templete_detail"), PokerGameExtensions.ColoredGameLabel(_game_type, GameSessionKind.sng_game));

            _new_table_nlh_panel.gameObject.SetActive(false);
            _new_table_sng_panel.gameObject.SetActive(true);
            _new_table_mtt_panel.gameObject.SetActive(false);

            _new_table_sng_panel.TempleteLoadDisplay(_club_no);
        }

        /// <summary>
        /// Passes the chosen start and close timestamps straight to the tournament panel.
        /// </summary>
        public void CreateMTT_TimePickerConfirm(long startTimeStamp, long closeTimeStamp)
        {
            _new_table_mtt_panel.TimePickerConfirm(startTimeStamp, closeTimeStamp);
        }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);

            _can_create_union_game = _vParam.IsTrue("can_create_union_game");
            _new_table_open = (PopupOpenType)_vParam.GetInt("open_type");
            // The game_type integer is narrowed to byte before the cast to GameVariant2.
            _game_type = (GameVariant2)(byte)_vParam.GetInt("game_type");

            _ring_templete_pk = (P_Club_Ring_Templ_Detail_RES)_vParam.Get("ring");
            _mtt_templete_pk = (P_Club_Mtt_Templ_Detail_RES)_vParam.Get("mtt");
            _sng_templete_pk = (P_Club_Sng_Templ_Detail_RES)_vParam.Get("sng");
            _si_no = (TableTypeId)_vParam.Get("si_no");

            // Every panel gets the club number and union flag before any tab opens. The ring panel
            // keeps its current active state while the other two are hidden.
            _new_table_nlh_panel.InitData(_club_no, _can_create_union_game);
            _new_table_mtt_panel.InitData(_club_no, _can_create_union_game);
            _new_table_mtt_panel.gameObject.SetActive(false);

            _new_table_sng_panel.InitData(_club_no, _can_create_union_game);
            _new_table_sng_panel.gameObject.SetActive(false);

            // Non-cash table types wait for blinds, and the tab or template is opened later from
            // HandlerP_Tour_Blinds_Latest_RES. Cash tables skip the request and load a template
            // now; if none exists, no tab method runs here.
            if (!PokerGameExtensions.IsCashTable(_si_no))
            {
                NetworkHub.Sender.GetBlindsLatest(_si_no);
            }
            else
            {
                LoadTemplete();
            }
            // Both paths above reach this step: the tournament and sit-and-go panels receive the
            // table type converted for their game kind.
            _new_table_mtt_panel.SetSI_NO(PokerGameExtensions.ToTournamentTable(_si_no));
            _new_table_sng_panel.SetSI_NO(PokerGameExtensions.ToSitAndGoTable(_si_no));

            return true;
        }
    }
}
