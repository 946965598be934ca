/*
 * Renders one satellite tournament entry in a list from a tournament-info packet. SetData stores
 * the packet and SetDisp reads it to fill the title, prize widget, eligibility text, start time,
 * player count, brand images and the state badge. While the item is enabled, UpdateStateTime
 * listens on TimeEvents.onSecond and rewrites the countdown text and badge. Colors come from a
 * per-brand palette entry, with one of two serialized Styles sets passed to GetColor;
 * _isNormalBrand picks the set and the text layout. SetData has to be called before SetDisp, and
 * the timer handler does nothing until data exists.
 */
using System;
using JoshH.UI;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// Unity list-item component whose serialized references are wired in the inspector; SetData
    /// followed by SetDisp is the public entry path, and OnClickEnter opens the detail popup.
    /// </summary>
    public class SatelliteItem : UIMonoBehaviour
    {

        /// <summary>
        /// One theme's color set, used as the argument to the palette's GetColor calls; two
        /// instances exist, and GetStyles returns _stylesNormal when _isNormalBrand is true and
        /// _stylesBrand otherwise.
        /// </summary>
        [Serializable]
        public class Styles
        {
            [SerializeField] public Color EligibleTitle;

            [SerializeField] public Color EligibleContent;

            [SerializeField] public Color PlayerImage;

            [SerializeField] public Color PlayerText;

            [SerializeField] public Color StartTimeImage;

            [SerializeField] public Color StartTimeText;

            /// <summary>
            /// The six state styles below match GetStateStyle's cases: view, Registration and end
            /// by tournament state, then for any other state LateRegStyle for lr_state time,
            /// StandByStyle for standby and RunningRegStyle for the rest.
            /// </summary>
            [SerializeField] public StateStyle ViewStyle;

            [SerializeField] public StateStyle RegStyle;

            [SerializeField] public StateStyle EndStyle;

            [SerializeField] public StateStyle LateRegStyle;

            [SerializeField] public StateStyle StandByStyle;

            [SerializeField] public StateStyle RunningRegStyle;
        }

        /// <summary>
        /// Colors for the state badge: TextColorState tints _tour_state_time_text1, TextColorTime
        /// tints _tour_state_time_text2, and the two gradient colors go to _tour_state_bg_gradient
        /// in DispStateBg.
        /// </summary>
        [Serializable]
        public class StateStyle
        {
            public Color TextColorState;
            public Color TextColorTime;
            public Color BgGradient1;
            public Color BgGradient2;
        }

        /// <summary>
        /// Receives the localized state label chosen in DispStateBg.
        /// </summary>
        [Header("Tour Game")] [SerializeField] private Text _tour_state_text;

        /// <summary>
        /// Hidden in Awake and switched on by the first DispStateBg call, so the badge stays
        /// invisible until a state has been drawn.
        /// </summary>
        [SerializeField] private UIGradient _tour_state_bg_gradient;

        /// <summary>
        /// Gets only the target name in the branded layout; in the normal-brand layout it is not
        /// written and the name goes into the second text instead.
        /// </summary>
        [SerializeField] private Text _tour_state_time_text1;

        /// <summary>
        /// Always receives the time or player string; in the normal-brand layout it holds "name
        /// time" joined by a space.
        /// </summary>
        [SerializeField] private Text _tour_state_time_text2;

        [SerializeField] private Text _tour_title_text;

        [SerializeField] private Text _tour_eligible_text;

        [SerializeField] private Text _tour_start_text;

        [SerializeField] private Text _tour_player_count_text;

        /// <summary>
        /// Active only for non-SNG tables, as set in SetDisp.
        /// </summary>
        [SerializeField] private GameObject _sng_hide_obj;

        /// <summary>
        /// Filled with the brand's BG sprite from the asset bundle, or with a default image
        /// requested through SetFinalImageFromServer.
        /// </summary>
        [Header("Final Image Change")] [SerializeField]
        private Image _final_tour_bg_image;
        /// <summary>
        /// Shown only when no brand logo is displayed, so the title keeps its spacing without a
        /// logo.
        /// </summary>
        [SerializeField] private GameObject _titleMarginObj;
        [SerializeField] private Image      _logo_image;
        [SerializeField] private Image      _tab_image;

        [SerializeField] private Image _tour_game_time_image;

        [SerializeField] private Image _tour_game_player_image;

        [SerializeField] private Text _tour_eligible_title_text;

        /// <summary>
        /// Prize display; Prize chooses between its multi-prize and single-currency calls.
        /// </summary>
        [SerializeField] private GGMultiCurrency3 _multi_currency;

        /// <summary>
        /// "My tournament" marker; its visibility rules are at the end of SetDisp.
        /// </summary>
        [SerializeField] private GameObject _my_tournament_obj;
        [SerializeField] private GameObject _pinObj;

        [Header("Style")]
        [SerializeField] private Styles _stylesNormal;

        [SerializeField] private Styles _stylesBrand;

        /// <summary>
        /// Packet reference set by SetData; Prize can overwrite its award_ty, so the change is seen
        /// by anything else holding the same object.
        /// </summary>
        private ClubPackets._s_open_tour_info _data;
        /// <summary>
        /// Recomputed at the start of each SetDisp; true selects _stylesNormal and the single-text
        /// "name time" layout.
        /// </summary>
        private bool _isNormalBrand;


        /// <summary>
        /// Fills the time text for a running tournament: lr_state time shows the countdown to
        /// lr_end_time, standby shows the countdown to standby_end_time, and any other value shows
        /// remaining versus registered players. Only the second time text is written, and the badge
        /// is refreshed afterwards.
        /// </summary>
        private void DispRunningTime()
        {
            string targetName = "";
            string timeString = "";
            string attrKey = "";

            if (_data.lr_state == TimerState.time)
            {
                CurrencyFactory.GetTimeString(
                    _data.lr_end_time,
                    ref targetName,
                    ref timeString,
                    ref attrKey,
                    false);
            }
            else if (_data.lr_state == TimerState.standby)
            {
                CurrencyFactory.GetTimeFormatForStandBy(
                    _data.standby_end_time,
                    ref targetName,
                    ref timeString,
                    ref attrKey,
                    false);
            }
            else
            {
                CurrencyFactory.GetRemainPlayersString(
                    _data.remain_players,
                    _data.reg_players,
                    ref targetName,
                    ref timeString,
                    ref attrKey);
            }

            _tour_state_time_text2.text = timeString;
            DispStateBg();
        }

        /// <summary>
        /// isDefault false returns the brand set, true the normal set; every caller passes
        /// _isNormalBrand.
        /// </summary>
        private SatelliteItem.Styles GetStyles(bool isDefault)
        {
            if( isDefault == false )
            {
                return _stylesBrand;
            }

            return _stylesNormal;
        }
        
        /// <summary>
        /// Per-tick handler registered in OnEnable, so it can run before SetData; the null guard
        /// covers that.
        /// </summary>
        private void UpdateStateTime()
        {
            if (_data == null) return;

            switch (_data.state)
            {
                case TableSessionEvent.view:
                {
                    // SNG tables in the announced state show seat fill instead of a
                    // registration-start countdown.
                    if (PokerGameExtensions.IsSngTable(_data.SiteNo))
                    {
                        ToUI_DispRemainPlayer();
                        break;
                    }

                    var targetName = "";
                    var timeString = "";
                    var attrKey    = "";

                    CurrencyFactory.GetTimeStringRegStart(
                        _data.time_start_reg,
                        ref targetName,
                        ref timeString,
                        ref attrKey,
                        false);

                    // Normal-brand items put name and time in one text; branded items split them
                    // across both texts.
                    if( _isNormalBrand == true )
                    {
                        _tour_state_time_text2.text = string.Format( "{0} {1}", targetName, timeString );
                    }
                    else
                    {
                        _tour_state_time_text1.text = targetName;
                        _tour_state_time_text2.text = timeString;
                    }

                    break;
                }

                case TableSessionEvent.Registration:
                    ToUI_DispRemainPlayer();
                    break;

                // Covers Playing and any state without its own case; only lr_state time and
                // standby write text here, otherwise the texts keep whatever SetDisp last wrote.
                default:
                {
                    if( _data.lr_state == TimerState.time )
                    {
                        var targetName = "";
                        var timeString = "";
                        var attrKey    = "";

                        CurrencyFactory.GetTimeString(
                            _data.lr_end_time,
                            ref targetName,
                            ref timeString,
                            ref attrKey,
                            false);

                        if( _isNormalBrand == true )
                        {
                            _tour_state_time_text2.text = string.Format( "{0} {1}", targetName, timeString );
                        }
                        else
                        {
                            _tour_state_time_text1.text = targetName;
                            _tour_state_time_text2.text = timeString;
                        }
                    }
                    else if( _data.lr_state == TimerState.standby )
                    {
                        var targetName = "";
                        var timeString = "";
                        var attrKey    = "";

                        CurrencyFactory.GetTimeFormatForStandBy(
                            _data.standby_end_time,
                            ref targetName,
                            ref timeString,
                            ref attrKey,
                            false);


                        if( _isNormalBrand == true )
                        {
                            _tour_state_time_text2.text = string.Format( "{0} {1}", targetName, timeString );
                        }
                        else
                        {
                            _tour_state_time_text1.text = targetName;
                            _tour_state_time_text2.text = timeString;
                        }
                    }

                    break;
                }
           
                // Ended tournaments get no time text update here; the badge below is still
                // refreshed.
                case TableSessionEvent.end:
                    break;
            }

            // Runs for every state so the label and gradient follow changes in _data.state or
            // lr_state between ticks.
            DispStateBg();
        }

        /// <summary>
        /// Full redraw from _data; SetData must have been called first, and the order below draws
        /// colors and images before the state texts.
        /// </summary>
        public void SetDisp()
        {
            _isNormalBrand = CurrencyFactory.IsNormalTournament(_data);
            
            // With no data only the "my tournament" marker is hidden; all other widgets keep their
            // previous content.
            if (_data == null)
            {
                SetDispRemove();
                return;
            }
            
            SetMTTState();
            Prize();
            _sng_hide_obj.SetActive(!PokerGameExtensions.IsSngTable(_data.SiteNo));
            _pinObj.SetActive(_data.is_pin_top);

            // Draws the badge before the branch below, which may redraw it once the time text is
            // known.
            DispStateBg();
            if( UnityExtensions.IsValid(_tour_player_count_text) )
            {
                if (PokerGameExtensions.IsSngTable(_data.SiteNo))
                {
                    // SNG shows registered over maximum, for example reg_players 5 and max_players
                    // 9 give the two grouped numbers joined by a slash; other tables show only the
                    // registered count.
                    _tour_player_count_text.text = $"{NumberFormatting.FormatGrouped(_data.reg_players)}/{NumberFormatting.FormatGrouped(_data.max_players)}";
                }
                else
                {
                    _tour_player_count_text.text = NumberFormatting.FormatGrouped(_data.reg_players);
                }
            }

            // The >= test treats every state ordered at or after end as finished. SNG tables use
            // DispRunningTime whenever they are Playing, while other tables use it only when
            // lr_state is neither time nor standby, because UpdateStateTime's default branch
            // formats those two with the brand layout split.
            if (PokerGameExtensions.IsSngTable(_data.SiteNo))
            {
                if(_data.state >= TableSessionEvent.end)
                {
                    SetTimeEnd();
                }
                else if (_data.state == TableSessionEvent.Playing)
                {
                    DispRunningTime();
                }
                else
                {
                    ToUI_DispRemainPlayer();
                }
            }
            else
            {
                if (_data.state >= TableSessionEvent.end)
                {
                    SetTimeEnd();
                }
                else if (_data.state == TableSessionEvent.Playing && _data.lr_state != TimerState.time &&
                    _data.lr_state != TimerState.standby)
                {
                    DispRunningTime();
                }
                else
                {
                    UpdateStateTime();
                }
            }

            //타이틀
            string title = _data.name;
            UiTextHelpers.SetTextTruncated(_tour_title_text, title);
            // Title color comes from the brand palette, given the packet's name_color parsed with
            // "#000000FF" as the fallback argument.
            _tour_title_text.color  = ColorPalettes.CsvColor.SateItems.GetOrCreate(_data.brand).TitleText.GetColor(NumberFormatting.ParseHexColor(_data.name_color, "#000000FF"));

            DispStartTime(_data.time_start);

            //My는 필터되어있을 때를 무조건 넣고,(해당 필터를 풀면 my가 풀리므로 포함하여 체크)
            //필터되어있지 않으면 등록 상태 체크한다.
            bool is_my_filter_on = false;
            {
                // Looks up the current satellite panel; if there is none, the filter flag stays
                // false and only registration decides the marker.
                var filter_object = Singleton2<GameViewRegistry>.Instance.GetPageController().GetCurrentSatellitePanel();
                if (null != filter_object)
                {
                    is_my_filter_on = filter_object.GetComponent<SatellitePanel>().IsMyTournamentFilterOn();
                }
            }

            if (null != _my_tournament_obj)
            {
                //안가야하는데 가있으면 꺼주고, 나와야하는데 안나오면 켜주고. 나와야하면 가있는지 체크하여 설정함.
                bool is_show_my_tournamnet =
                    is_my_filter_on || Singleton2<TournamentRegistry>.Instance.IsRegistered(_data.tour_no, false);

                // Ended tournaments never show the marker, even with the filter on.
                if (_data.state >= TableSessionEvent.end)
                {
                    is_show_my_tournamnet = false;
                }

                _my_tournament_obj.SetActive(is_show_my_tournamnet);
            }
        }

        /// <summary>
        /// SNG tables show the localized auto-start template filled with max_players; other tables
        /// show the unix start time as a short month-day followed by the clock time.
        /// </summary>
        void DispStartTime(long time_start)
        {
            if (null != _tour_start_text)
            {
                if (PokerGameExtensions.IsSngTable(_data.SiteNo))
                {
                    _tour_start_text.text = string.Format(
                        Singleton2<LocalizationManager>.Instance.Translate("label_autostart_players"),
                        NumberFormatting.FormatGrouped(_data.max_players));
                }
                else
                {
                    _tour_start_text.text = $"{TimeHelpers.FormatUnixShortMonthDay(time_start)}, " +
                                          $"{TimeHelpers.FormatUnixClockTime(time_start)}";
                }
            }
        }

        /// <summary>
        /// Shows seat-fill or start information from site, start time, registered and maximum
        /// players. SNG tables write only the second text, normal-brand items combine name and
        /// time, and branded items split them.
        /// </summary>
        void ToUI_DispRemainPlayer()
        {
            string targetName = "";
            string timeString = "";
            string attrKey = "";
            
            CurrencyFactory.GetTimeStringRemainPlayer(
                _data.SiteNo,
                _data.time_start,
                _data.reg_players,
                _data.max_players,
                ref targetName,
                ref timeString,
                ref attrKey,
                false);

            if( PokerGameExtensions.IsSngTable(_data.SiteNo) )
            {
                _tour_state_time_text2.text = timeString;
            }
            else if( _isNormalBrand )
            {
                _tour_state_time_text2.text = string.Format( "{0} {1}", targetName, timeString );
            }
            else
            {
                _tour_state_time_text1.text = targetName;
                _tour_state_time_text2.text = timeString;                
            }

            DispStateBg();
        }

       /// <summary>
       /// Keeps the badge hidden until DispStateBg has drawn a real state.
       /// </summary>
       void Awake()
        {
            _tour_state_bg_gradient.gameObject.SetActive(false);
        }

        void SetDispRemove()
        {
            _my_tournament_obj.SetActive(false);
        }
        
        /// <summary>
        /// Applies brand visuals. Three sprites are loaded from the bundle named after _data.brand
        /// with the Label_, Logo_ and BG_ prefixes; an empty brand skips every load, so the tab and
        /// logo are hidden and the background falls back to the server default.
        /// </summary>
        void SetMTTState()
        {
            // icon image
            if( UnityExtensions.IsValid(_tab_image) )
            {
                Sprite icon = null;
                if (!string.IsNullOrEmpty(_data.brand))
                {
                    icon = Singleton2<AssetBundleManager>.Instance.LoadSprite(_data.brand,
                        $"Label_OnlineSatellite_{_data.brand}");
                }

                if (icon != null)
                {
                    _tab_image.sprite = icon;
                    _tab_image.gameObject.SetActive(true);
                }
                else
                {
                    _tab_image.gameObject.SetActive(false);
                }
            }

            //logo image
            bool isUseLogo = false;
            if( UnityExtensions.IsValid(_logo_image) )
            {                
                Sprite logoImage = null;
                if (!string.IsNullOrEmpty(_data.brand))
                {
                    logoImage = Singleton2<AssetBundleManager>.Instance.LoadSprite(_data.brand,
                        $"Logo_OnlineSatellite_{_data.brand}");
                }

                if( logoImage != null )
                {
                    isUseLogo = true;
                    //logo
                    _logo_image.sprite = logoImage;
                    _logo_image.color = Color.white;
                    // Native size lets each brand's logo keep its own dimensions.
                    _logo_image.SetNativeSize();
                    UnityExtensions.SetActiveIfChanged( _logo_image.gameObject, true );
                }
                else
                {
                    UnityExtensions.SetActiveIfChanged( _logo_image.gameObject, false );
                }
            }

            if( UnityExtensions.IsValid(_titleMarginObj) )
            {
                UnityExtensions.SetActiveIfChanged( _titleMarginObj, !isUseLogo );
            }
            
            // Palette entry for this brand; the Styles set chosen by _isNormalBrand is passed to
            // each GetColor call.
            var eachColors = ColorPalettes.CsvColor.SateItems.GetOrCreate( _data.brand );
            var themeType  = GetStyles(_isNormalBrand);

            _tour_eligible_title_text.color = eachColors.EligibleTitleText.GetColor(themeType.EligibleTitle);
            if( UnityExtensions.IsValid(_tour_eligible_text) )
            {
                _tour_eligible_text.color =
                    eachColors.EligibleContentText.GetColor(themeType.EligibleContent);
                // Venue events prefer the brand's eligibility text when one exists; all other
                // cases show buyin_txt.
                if( _data.venue_event_yn )
                {
                    if( EligibilityText.TryGetEligibleText(_data.brand, out var brand) )
                    {
                        _tour_eligible_text.text = brand;
                    }
                    else
                    {
                        _tour_eligible_text.text = _data.buyin_txt;
                    }
                }
                else
                {
                    _tour_eligible_text.text = _data.buyin_txt;
                }
            }

            // Start-time and player icons and texts are tinted from the same palette entry and
            // theme.
            _tour_game_time_image.color =
                eachColors.StartTimeImage.GetColor(themeType.StartTimeImage);
            _tour_start_text.color =
                eachColors.StarTimeText.GetColor(themeType.StartTimeText);

            _tour_game_player_image.color =
                eachColors.PlayerImage.GetColor(themeType.PlayerImage);
            _tour_player_count_text.color =
                eachColors.PlayerText.GetColor(themeType.PlayerText);

            if( null != _final_tour_bg_image )
            {
                Sprite bgImage = null;
                if (!string.IsNullOrEmpty(_data.brand))
                {
                    bgImage = Singleton2<AssetBundleManager>.Instance.LoadSprite(_data.brand,
                        $"BG_OnlineSatellite_{_data.brand}");
                }

                if( null != bgImage )
                {
                    _final_tour_bg_image.sprite = bgImage;
                }
                else
                {
                    // Venue events fall back to the venue default background, others to the online
                    // satellite default.
                    SetFinalImageFromServer(_data.venue_event_yn == true ? $"BG_Venue_default" : $"BG_OnlineSatellite_default",
                                            _final_tour_bg_image);
                }
            }
        }

        /// <summary>
        /// Uses the same case split as DispStateBg's label selection, so the badge colors match its
        /// text; for example Playing with lr_state standby returns StandByStyle.
        /// </summary>
        private SatelliteItem.StateStyle GetStateStyle(TableSessionEvent tourState, TimerState txs, bool isDefaultBrand)
        {
            var themeStyle = GetStyles(isDefaultBrand);
            switch (tourState)
            {
                case TableSessionEvent.view:
                    return themeStyle.ViewStyle;
                case TableSessionEvent.Registration:
                    return themeStyle.RegStyle;
                case TableSessionEvent.end:
                    return themeStyle.EndStyle;
                default:
                    switch (txs)
                    {
                        case TimerState.time:
                            return themeStyle.LateRegStyle;
                        case TimerState.standby:
                            return themeStyle.StandByStyle;
                        default:
                            return themeStyle.RunningRegStyle;
                    }
            }
        }
        
        public void SetTourGameItem(TableTypeId tableTypeId)
        {
        }

        /// <summary>
        /// Venue events show time_end in a days-and-hours format and other tournaments use the end
        /// format; the result follows the usual normal or branded layout.
        /// </summary>
        void SetTimeEnd()
        {
            string targetName = "";
            string timeString = "";
            string attrKey = "";

            if (_data.venue_event_yn)
            {
                CurrencyFactory.GetTimeStringDaysHours(_data.time_end, ref targetName, ref timeString, ref attrKey);
            }
            else
            {
                CurrencyFactory.GetTimeStringEnd(_data.time_end, ref targetName, ref timeString, ref attrKey, false);
            }
            
            if( _isNormalBrand == true )
            {
                _tour_state_time_text2.text = string.Format( "{0} {1}", targetName, timeString );
            }
            else
            {
                _tour_state_time_text1.text = targetName;
                _tour_state_time_text2.text = timeString;                
            }

            DispStateBg();
        }

        /// <summary>
        /// Chooses the prize widget call. Without a bounty the packet's award type decides between
        /// multi-prize and single currency. With a bounty, AddToDollarPrizes returns a converted
        /// list and reports through its out flag whether the multi-prize path must be used.
        /// </summary>
        void Prize()
        {
            // 현상금이 없거나 현상금 총액이 0 이하일 때
            if (_data.bounty_ty == CountryGroup.None2 || _data.total_bounty_amount <= 0)
            {
                if (TournamentFeature2.pub_multiple_currency == _data.award_ty)
                {
                    _multi_currency.SetMultiPrize(
                        _data.multi_prize_list,
                        _data.total_prize_amount,
                        _data.total_prize_name,
                        _data.total_prize_is_same_all,
                        _data.brand,
                        _isNormalBrand);
                    return;
                }

                _multi_currency.SetSingleCurrency(
                    _data.award_ty,
                    _data.first_prize_ty,
                    _data.total_prize_amount,
                    _data.total_prize_name,
                    _data.total_prize_is_same_all,
                    false,
                    _data.brand,
                    _isNormalBrand,
                    false);
            }
            else
            {
                var is_change_multi_prize_from_amount = false;
                var convert_multi_prize_list = CurrencyExtensions.AddToDollarPrizes(
                    _data.multi_prize_list,
                    _data.total_bounty_amount,
                    out is_change_multi_prize_from_amount);

                // 다중 통화 -> 단일 통화는 지원하지 않는다.
                if (is_change_multi_prize_from_amount)
                {
                    // Written back into the shared packet, so later SetDisp calls on the same
                    // object go straight to the multi-prize path.
                    _data.award_ty = TournamentFeature2.pub_multiple_currency;
                }

                if (TournamentFeature2.pub_multiple_currency == _data.award_ty)
                {
                    _multi_currency.SetMultiPrize(
                        convert_multi_prize_list,
                        _data.total_prize_amount,
                        _data.total_prize_name,
                        _data.total_prize_is_same_all,
                        _data.brand,
                        _isNormalBrand);
                    return;
                }

                // The single-currency path shows the first converted entry as the amount and
                // always uses ItemKind.tdollar, so the converted list must hold at least one entry
                // here.
                var first_prize_type = ItemKind.tdollar;
                _multi_currency.SetSingleCurrency(
                    _data.award_ty,
                    first_prize_type,
                    convert_multi_prize_list[0].amount,
                    _data.total_prize_name,
                    _data.total_prize_is_same_all,
                    false,
                    _data.brand,
                    _isNormalBrand,
                    false);
            }
        }

        /// <summary>
        /// Paired with OnDisable, so the per-tick handler is registered only while the item is
        /// active and is removed when it is disabled.
        /// </summary>
        void OnEnable()
        {
            TimeEvents.onSecond.AddListener(UpdateStateTime);
        }

        /// <summary>
        /// When QueueSpriteForAddress returns true, the image is hidden right away and the callback
        /// shows it again; a false return leaves its visibility unchanged.
        /// </summary>
        void SetFinalImageFromServer(string resName, UnityEngine.UI.Image target_object)
        {
            if (Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(resName, target_object, () =>
                {
                    target_object.gameObject.SetActive(true);
                }, false))
            {
                target_object.gameObject.SetActive(false);
            }
        }

        private void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(UpdateStateTime);
        }

        /// <summary>
        /// Does nothing without data; otherwise opens the tournament info popup with -1 as its
        /// first argument and the identifying fields from the packet.
        /// </summary>
        public void OnClickEnter()
        {
            if (_data != null)
                Singleton2<PopupManager3>.Instance.ShowTournamentInfo(-1, _data.tour_no, _data.name,
                    _data.time_start, _data.SiteNo, _data.name_color, _data.buyin_txt, _data.satellite_group, _data.satellite_stage,
                    false);
        }

        /// <summary>
        /// Always makes the gradient object active; with isToDisp false it stops there, otherwise
        /// it sets the state label and recolors the gradient and both time texts.
        /// </summary>
        void DispStateBg(bool isToDisp = true)
        {
            if( _tour_state_bg_gradient.gameObject.activeSelf == false )
            {
                _tour_state_bg_gradient.gameObject.SetActive(true);
            }
            
            if( isToDisp == false )
            {
                return;
            }
            
            // Computed before the label switch and used for every color below.
            var stateStyle = GetStateStyle(_data.state, _data.lr_state, _isNormalBrand);
            
            switch (_data.state)
            {
                case TableSessionEvent.view:
                    _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                        .Translate("label_mtt_info_status_announced");
                    break;
                case TableSessionEvent.Registration:
                    _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                        .Translate("label_mtt_info_status_registering");
                    break;
                case TableSessionEvent.end:
                    _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                        .Translate("label_mtt_info_status_ended");
                    break;
                default:
                    switch (_data.lr_state)
                    {
                        case TimerState.time:
                            _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                                .Translate("label_mtt_info_status_lr");
                            break;
                        case TimerState.standby:
                            _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                                .Translate("label_standby");
                            break;
                        default:
                            _tour_state_text.text = Singleton2<LocalizationManager>.Instance
                                .Translate("label_mtt_info_status_running");
                            break;
                    }

                    break;
            }

            // Palette colors for the current state and lr_state; each one is passed the matching
            // StateStyle color.
            var colors = ColorPalettes.CsvColor.SateItems.GetOrCreate(_data.brand).SelectByPhaseNamedReason(_data.state, _data.lr_state);
            _tour_state_bg_gradient.SetColor(
                colors.Gradient1.GetColor(stateStyle.BgGradient1),
                colors.Gradient2.GetColor(stateStyle.BgGradient2));

            // The first time text is optional, while the second one is colored unconditionally.
            if (UnityExtensions.IsValid(_tour_state_time_text1))
            {
                _tour_state_time_text1.color = colors.StateText.GetColor(stateStyle.TextColorState);
            }

            _tour_state_time_text2.color = colors.TimeText.GetColor(stateStyle.TextColorTime);
        }

        /// <summary>
        /// Stores the reference only; nothing is redrawn until SetDisp, though the next timer tick
        /// already reads the new data.
        /// </summary>
        public void SetData(ClubPackets._s_open_tour_info data)
        {
            _data = data;
        }
    }
}
