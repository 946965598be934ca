/*
 * Drives a tournament detail popup as a view model by turning two data sets into observable
 * labels, status, blind timers, stage markers and prize info that the view binds to. FixData holds
 * the tournament configuration and ChangeData the live snapshot. Showing the panel asks the server
 * to stream detail under a fresh view id and starts a 0.1-second refresh loop, and hiding it ends
 * the stream. The first detail response loads both data sets and runs the full rebuild chain.
 * Later change packets reload only ChangeData and rerun every step except the sub-field text,
 * which depends only on FixData and TourInfo. Detail and start-time packets for another tournament
 * or club number are ignored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;

public partial class TournamentDetailPanel : ViewModelBase3<TournamentModel>
{
	/// <summary>
	/// Each of the three commands is created in the constructor and wraps one private handler:
	/// hit-and-run guide, bounty guide, or jump to the target tournament.
	/// </summary>
	public readonly SimpleCommand ShowGuideHitRunCommand;

	public readonly SimpleCommand ShowGuideBountyCommand;

	public readonly SimpleCommand ShowTargetTourCommand;

	/// <summary>
	/// Assigning a new value raises Status_ValueChanged, which derives StatusText, StatusColor and
	/// StatusEffect from it; UpdateStatus sets it from the server state.
	/// </summary>
	public readonly RALVEREL.ObsProperty<TournamentDetailPanel.TournamentStatus> Status = new RALVEREL.ObsProperty<TournamentDetailPanel.TournamentStatus>();

	/// <summary>
	/// Keyed by the integer value of each PrizeInfoFlags member. The constructor creates one label
	/// per member, so DefineMainText can index any member without a missing key and can use the
	/// same values as bits in its visibility mask.
	/// </summary>
	public ObservableDictionary<int, LabelViewModel> MainField { get; } = new ObservableDictionary<int, LabelViewModel>();

	/// <summary>
	/// Keyed by the integer value of each ShareField member and fully populated in the constructor.
	/// DefineSubFieldText fills the static rows once, and DefineTime refreshes the time,
	/// target-event and stack rows on every update.
	/// </summary>
	public ObservableDictionary<int, LabelViewModel> SubField { get; } = new ObservableDictionary<int, LabelViewModel>();

	/// <summary>
	/// Holds the timestamp that matters for the current status: the register time when announced,
	/// the start time while registering, and the late-registration or standby end time while
	/// playing. It is 0 when the tournament has ended or the state is unknown.
	/// </summary>
	public readonly ObsProperty<long> ShowTime = new ObsProperty<long>(0L);

	/// <summary>
	/// Filled only when the state reaches end, with the end time formatted as a short month and
	/// date-time string.
	/// </summary>
	public readonly ObsProperty<string> StopTime = new ObsProperty<string>(string.Empty);

	/// <summary>
	/// Copied from ChangeData on each DefineTime call; GetTextSeconds separately caps the countdown
	/// with ChangeData.BlindInterval.
	/// </summary>
	public readonly ObsProperty<int> BlindInterval = new ObsProperty<int>();

	/// <summary>
	/// Raised after each detail response or change packet has rebuilt the fields, so the view can
	/// lay itself out again for rows that were shown or hidden.
	/// </summary>
	public readonly InteractionRequest ResizeRequest = new InteractionRequest();

	/// <summary>
	/// Backs the in-progress blind panel. Its Field dictionary gets one label per
	/// TournamentFilterFlags member in the constructor; SetRenewalPlayModel fills it and
	/// RenewalTime refreshes its countdown texts.
	/// </summary>
	public readonly BlindLevelViewModel PlayModel = new BlindLevelViewModel();

	/// <summary>
	/// True only when the multi-day step gives a day number above 1 and the state is still before
	/// Playing, which are the conditions under which DefineTime shows the stack rows.
	/// </summary>
	public readonly ObsProperty<bool> IsMultiDayStack = new ObsProperty<bool>();

	/// <summary>
	/// Set true by UpdateStatus when the state reaches end; SetRenewalPlayModel reads it to hide
	/// the break-time field.
	/// </summary>
	public readonly ObsProperty<bool> IsEnd = new ObsProperty<bool>();

	/// <summary>
	/// The PrizeInfo instances are created once and mutated in place by DefineMainPrize. The
	/// reference never changes, so DefineMainPrize calls NotifyChanged on each one to push the new
	/// contents.
	/// </summary>
	public readonly ObsProperty<PrizeInfo> TotalMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());

	public readonly ObsProperty<PrizeInfo> FirstMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());

	public readonly ObsProperty<PrizeInfo> NextMultiPrize = new ObsProperty<PrizeInfo>(new PrizeInfo());

	/// <summary>
	/// True when the configured satellite group is above none; set at the end of
	/// DefineSubFieldText.
	/// </summary>
	public readonly ObsProperty<bool> IsSatellite = new ObsProperty<bool>();

	/// <summary>
	/// Rank of the local player from the latest packet. A value of 0 makes DefineMainText show
	/// remaining over joined players instead of the player's own rank.
	/// </summary>
	public readonly ObsProperty<int> MyRank = new ObsProperty<int>();

	/// <summary>
	/// Four satellite stage markers. Indexes 0 to 2 stand for stages 1 to 3 and index 3 for the
	/// final stage, although DefineTime may relabel index 1 or 2 as the final stage for shorter
	/// groups.
	/// </summary>
	public StageModel[] StageModels;

	public RALVEREL.ObsProperty<string> StatusText = new RALVEREL.ObsProperty<string>(string.Empty);

	public RALVEREL.ObsProperty<string> StatusHead = new RALVEREL.ObsProperty<string>(string.Empty);

	public RALVEREL.ObsProperty<UnityEngine.Color> StatusColor = new RALVEREL.ObsProperty<UnityEngine.Color>(UnityEngine.Color.clear);

	public RALVEREL.ObsProperty<MPUIKIT.GradientEffect> StatusEffect = new RALVEREL.ObsProperty<MPUIKIT.GradientEffect>();

	/// <summary>
	/// Fixed at construction from TourInfo.ClubNo &gt; 0 and never changed; every club versus
	/// public branch reads it or ClubNo directly.
	/// </summary>
	private readonly bool _isClub;

	/// <summary>
	/// Sequential key allocated on each show and sent with both the start and the end detail
	/// requests; reset to -1 after hiding.
	/// </summary>
	private int _viewId;

	/// <summary>
	/// baseData is the lightweight row data that identifies the tournament. delayMilliseconds goes
	/// to the base class unchanged.
	/// </summary>
	public TournamentDetailPanel(IServiceContainer container, TournamentInfo2 baseData, long delayMilliseconds)
		: base(container, delayMilliseconds)
	{
		this.TourInfo = baseData;
		// Any positive club number marks a club tournament; 0 or a negative value means a public
		// one.
		this._isClub = this.TourInfo.ClubNo > 0;
		// The array size matches the four marker slots that DefineTime indexes directly, from 0
		// through 3.
		this.StageModels = new StageModel[4];
		for (int i = 0; i < this.StageModels.Length; i++)
		{
			this.StageModels[i] = new StageModel();
		}
		// Pre-creating a label per enum value lets later code write Text and Active without
		// checking for the key. Adding the same integer key twice would throw, so each
		// PrizeInfoFlags member must map to a distinct value.
		foreach (object obj in Enum.GetValues(typeof(PrizeInfoFlags)))
		{
			PrizeInfoFlags mtFields = (PrizeInfoFlags)obj;
			this.MainField.Add((int)mtFields, new LabelViewModel());
		}
		// Same pre-population for ShareField, so DefineSubFieldText and DefineTime can index every
		// row.
		foreach (object obj2 in Enum.GetValues(typeof(ShareField)))
		{
			ShareField mtSubFields = (ShareField)obj2;
			this.SubField.Add((int)mtSubFields, new LabelViewModel());
		}
		// PlayModel's field labels are keyed by the enum itself rather than by its integer value.
		foreach (object obj3 in Enum.GetValues(typeof(TournamentFilterFlags)))
		{
			TournamentFilterFlags playFields = (TournamentFilterFlags)obj3;
			this.PlayModel.Field.Add(playFields, new LabelViewModel());
		}
		this.ShowTargetTourCommand = new SimpleCommand(new Action(this.OnClickTargetTour), false);
		this.ShowGuideHitRunCommand = new SimpleCommand(new Action(this.ShowGuideHitRun), false);
		this.ShowGuideBountyCommand = new SimpleCommand(new Action(this.ShowGuideBounty), false);
		// The handler is attached last, so the derived status text and colors change only when
		// UpdateStatus assigns a new status after data arrives.
		this.Status.ValueChanged += this.Status_ValueChanged;
	}

	/// <summary>
	/// Source of the tournament number, club number, currency and theme for the panel's whole
	/// lifetime; packets are filtered against its numbers.
	/// </summary>
	private TournamentInfo2 TourInfo { get; }

	/// <summary>
	/// Configuration loaded from the initial detail response. DefineMainPrize may overwrite
	/// AwardType and IsTotalPrizeSameAll when bounty prizes exceed their limit, and the change
	/// persists for later calls.
	/// </summary>
	private TournamentConfig FixData { get; set; } = new TournamentConfig();

	/// <summary>
	/// Live state replaced from each detail or change packet. Between packets, AddBlindLevel
	/// advances CurrLevel and BlindUpTime locally, and the start-time response patches StartTime
	/// and RegisterTime.
	/// </summary>
	private TournamentLobbyInfo ChangeData { get; set; } = new TournamentLobbyInfo();

	public bool IsClub
	{
		get
		{
			return this._isClub;
		}
	}

	private int TourNo
	{
		get
		{
			return this.TourInfo.TourNo;
		}
	}

	private int ClubNo
	{
		get
		{
			return this.TourInfo.ClubNo;
		}
	}

	/// <summary>
	/// Recomputed from the currency on every read; it decides whether SnG or MTT rows and texts are
	/// used throughout.
	/// </summary>
	private bool IsSng
	{
		get
		{
			return PokerGameExtensions.IsSngTable(this.TourInfo.Currency);
		}
	}

	public bool GetIsClubValue()
	{
		return this._isClub;
	}

	public bool GetIsClubState()
	{
		return this._isClub;
	}

	/// <summary>
	/// Maps each status to a localization key, a theme popup color and a gradient effect for the
	/// current theme. None leaves the previous text and colors as they were, and any value outside
	/// the enum throws.
	/// </summary>
	private void Status_ValueChanged(object sender, EventArgs e)
	{
		switch (this.Status.Value)
		{
		case TournamentDetailPanel.TournamentStatus.Announced:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_announced");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusAnnounced_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.Announced);
			return;
		case TournamentDetailPanel.TournamentStatus.Register:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_registering");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusRegister_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.Register);
			return;
		case TournamentDetailPanel.TournamentStatus.Running:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_running");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusRunning_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.Running);
			return;
		case TournamentDetailPanel.TournamentStatus.LateReg:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusLateReg_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.LateReg);
			return;
		case TournamentDetailPanel.TournamentStatus.Standby:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_standby");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusStandby_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.Standby);
			return;
		case TournamentDetailPanel.TournamentStatus.End:
			this.StatusText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_ended");
			this.StatusColor.Value = ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourStatusEnd_Info);
			this.StatusEffect.Value = ColorPalettes.SOColor.GetTourStatusGradient(this.TourInfo.Theme, TournamentDetailPanel.TournamentStatus.End);
			return;
		default:
			throw new ArgumentOutOfRangeException();
		case TournamentDetailPanel.TournamentStatus.None:
			return;
		}
	}

	/// <summary>
	/// Does nothing until a packet has supplied a target tournament. Otherwise it closes this popup
	/// first and then opens the target's info popup.
	/// </summary>
	private void OnClickTargetTour()
	{
		if (this.ChangeData == null || this.ChangeData.TargetTour == null)
		{
			return;
		}
		this.ClosePopupRequest.Raise();
		// Club and public tournaments use different ShowTournamentInfo overloads: the club one
		// passes the club number, multi-day step and private flag, and the public one passes name
		// color, buy-in text and satellite group.
		if (this.TourInfo.ClubNo > 0)
		{
			Singleton2<PopupManager3>.Instance.ShowTournamentInfo(this.GCKey, this.TourInfo.ClubNo, this.ChangeData.TargetTour.tour_no, this.ChangeData.TargetTour.name, this.ChangeData.TargetTour.time_start, this.ChangeData.TargetTour.si_no, this.ChangeData.TargetTour.satellite_stage, this.ChangeData.TargetTour.multiday_step, this.ChangeData.TargetTour.private_yn, false, -1);
			return;
		}
		Singleton2<PopupManager3>.Instance.ShowTournamentInfo(this.GCKey, this.ChangeData.TargetTour.tour_no, this.ChangeData.TargetTour.name, this.ChangeData.TargetTour.time_start, this.ChangeData.TargetTour.si_no, this.ChangeData.TargetTour.name_color, this.ChangeData.TargetTour.buyin_txt, this.ChangeData.TargetTour.satellite_group, this.ChangeData.TargetTour.satellite_stage, false);
	}

	/// <summary>
	/// Fills the rows that depend only on FixData and TourInfo, so it runs on the initial response
	/// and not on change packets.
	/// </summary>
	private void DefineSubFieldText()
	{
		this.SubField[(int)ShareField.GameType].Active = true;
		// Club tables show the table game name, while public ones show the limit label of the
		// variant derived from the currency.
		this.SubField[(int)ShareField.GameType].Text = (this.IsClub ? PokerGameExtensions.GetTableGameName(this.TourInfo.Currency) : PokerGameExtensions.GetVariantLimitLabel(PokerGameExtensions.GetVariant(this.TourInfo.Currency)));
		// The text color comes from the dark palette when the theme is Black and from the white
		// palette otherwise. The fallback is opaque black when the profile color cannot be parsed.
		this.SubField[(int)ShareField.GameType].Color = NumberFormatting.ParseHexColor(((this.TourInfo.Theme == StoneColor.Black) ? ColorPalettes.Color.DARK_THEME : ColorPalettes.Color.WHITE_THEME).CLUB_GAME_LIST.ResolveProfileByDescriptor(this.TourInfo.Currency, true, false).COMMON_TEXT, "#000000FF");
		this.SubField[(int)ShareField.TableType].Active = true;
		// The localized template receives MaxSeat as its only argument; SnG tables use the
		// max-seat label and others the players-per-table label.
		this.SubField[(int)ShareField.TableType].Text = string.Format(this.IsSng ? Singleton2<LocalizationManager>.Instance.Translate("label_max") : Singleton2<LocalizationManager>.Instance.Translate("label_player_per_table"), this.FixData.MaxSeat);
		this.SubField[(int)ShareField.BuyIn].Active = true;
		// Club buy-in text: a buy-in of 0 or less shows freeroll. SnG and non-bounty tournaments
		// show "buy-in + fee", and bounty tournaments pass buy-in, bounty and fee to the
		// three-value formatter.
		if (this.ClubNo > 0)
		{
			if (this.FixData.BuyInChip <= 0L)
			{
				this.SubField[(int)ShareField.BuyIn].Text = Singleton2<LocalizationManager>.Instance.Translate("label_freeroll");
			}
			else if (this.IsSng)
			{
				this.SubField[(int)ShareField.BuyIn].Text = NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.BuyInChip, ScalingMode.Auto) + " + " + NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.FeeChip, ScalingMode.Auto);
			}
			else if (this.FixData.BountyType != CountryGroup.None2)
			{
				this.SubField[(int)ShareField.BuyIn].Text = NumberFormatting.FormatThreeChipValues(this.ClubNo, this.FixData.BuyInChip, this.FixData.BountyChip, this.FixData.FeeChip);
			}
			else
			{
				this.SubField[(int)ShareField.BuyIn].Text = NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.BuyInChip, ScalingMode.Auto) + " + " + NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.FeeChip, ScalingMode.Auto);
			}
		}
		else
		{
			// Public tournaments use eligibility text for venue events when the brand has one, and
			// fall back to the server's buy-in text.
			string text;
			if (this.FixData.IsVenueEvent && EligibilityText.TryGetEligibleText(this.FixData.Brand, out text))
			{
				this.SubField[(int)ShareField.BuyIn].Text = text;
			}
			else
			{
				this.SubField[(int)ShareField.BuyIn].Text = this.FixData.BuyInTxt;
			}
		}
		this.SubField[(int)ShareField.StartingChips].Active = true;
		// Starting chips go through the mode-aware formatter with the club number, so club and
		// public chip formats can differ.
		this.SubField[(int)ShareField.StartingChips].Text = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.FixData.StartChip) + " " + Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_chips");
		// The bounty row appears only when a bounty type is set. Club tournaments pick the
		// knockout or progressive-knockout template and insert the amount wrapped in a color tag,
		// while public ones use a single template with an unscaled signed amount.
		if (this.FixData.BountyType != CountryGroup.None2)
		{
			if (this.ClubNo > 0)
			{
				this.SubField[(int)ShareField.Bounty].Text = string.Format((this.FixData.BountyType == CountryGroup.ko) ? Singleton2<LocalizationManager>.Instance.Translate("msg_ko_info") : Singleton2<LocalizationManager>.Instance.Translate("msg_pko_info"), "<color=\"#FFB637\">" + NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.BountyChip, ScalingMode.Auto) + "</color>");
			}
			else
			{
				this.SubField[(int)ShareField.Bounty].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_bounty_mtt_info"), NumberFormatting.FormatSignedChips(this.FixData.BountyChip, false, ScalingMode.NotScaled));
			}
			this.SubField[(int)ShareField.Bounty].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.Bounty].Active = false;
		}
		// A positive target stack turns on both the hit-and-run description and the target-stack
		// row, which share the same formatted amount. A value of 0 or less hides both.
		if (this.FixData.TargetStack > 0L)
		{
			this.SubField[(int)ShareField.HitRun].Active = true;
			this.SubField[(int)ShareField.HitRun].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_info_01"), NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.FixData.TargetStack));
			this.SubField[(int)ShareField.TargetStack].Active = true;
			this.SubField[(int)ShareField.TargetStack].Text = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.FixData.TargetStack) + " " + Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_players_chips");
		}
		else
		{
			this.SubField[(int)ShareField.HitRun].Active = false;
			this.SubField[(int)ShareField.TargetStack].Active = false;
		}
		// The memo is shown only when it has visible characters, after its line-break markers are
		// converted by ToNewLines.
		if (!string.IsNullOrWhiteSpace(this.FixData.Memo))
		{
			this.SubField[(int)ShareField.Description].Active = true;
			this.SubField[(int)ShareField.Description].Text = TextExtensions.ToNewLines(this.FixData.Memo);
		}
		else
		{
			this.SubField[(int)ShareField.Description].Active = false;
		}
		// SnG tournaments hide the player-range, late-registration and re-entry rows; the three
		// separate checks share the same condition.
		if (!this.IsSng)
		{
			this.SubField[(int)ShareField.MinMaxPlayer].Text = NumberFormatting.FormatGrouped(this.FixData.MinPlayer) + " ~ " + NumberFormatting.FormatGrouped(this.FixData.MaxPlayer);
			this.SubField[(int)ShareField.MinMaxPlayer].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.MinMaxPlayer].Active = false;
		}
		if (!this.IsSng)
		{
			// A late-registration length of 0 minutes shows the not-available label; otherwise the
			// minutes are inserted into the description template.
			this.SubField[(int)ShareField.LateRegistration].Text = (this.FixData.LrMinute == 0) ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_option_not_available") : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_lr_description"), this.FixData.LrMinute.ToString());
			this.SubField[(int)ShareField.LateRegistration].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.LateRegistration].Active = false;
		}
		// Re-entry text: a count of 0 means not available and 255 selects the unlimited text. Club
		// texts also show start chips and a cost of ReEntryCost plus BountyChip; for example, a
		// cost of 100 and a bounty of 50 display as 150.
		if (!this.IsSng)
		{
			if (this.FixData.ReEntryCount == 0)
			{
				this.SubField[(int)ShareField.ReEntry].Text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_option_not_available");
			}
			else if (this.FixData.ReEntryCount == 255)
			{
				if (this.IsClub)
				{
					this.SubField[(int)ShareField.ReEntry].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("info_reentry_unlimited"), NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.FixData.StartChip), NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.ReEntryCost + this.FixData.BountyChip, ScalingMode.Auto));
				}
				else
				{
					this.SubField[(int)ShareField.ReEntry].Text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_reentry_unlimited");
				}
			}
			else if (this.IsClub)
			{
				this.SubField[(int)ShareField.ReEntry].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("info_reentry_times"), this.FixData.ReEntryCount, NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.FixData.StartChip), NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.ReEntryCost + this.FixData.BountyChip, ScalingMode.Auto));
			}
			else
			{
				this.SubField[(int)ShareField.ReEntry].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_reentry_times"), this.FixData.ReEntryCount);
			}
			// The title differs by tournament type: club tournaments use the plain re-entry label
			// and public ones a separate label key.
			this.SubField[(int)ShareField.ReEntryTitle].Text = (this.IsClub ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_reentry") : Singleton2<LocalizationManager>.Instance.Translate("label_reentry_platinum_only"));
			this.SubField[(int)ShareField.ReEntry].Active = true;
			this.SubField[(int)ShareField.ReEntryTitle].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.ReEntry].Active = false;
			this.SubField[(int)ShareField.ReEntryTitle].Active = false;
		}
		this.SubField[(int)ShareField.BreakTime].Active = true;
		this.SubField[(int)ShareField.BreakTime].Text = (this.FixData.IsBreakTime ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_break_description") : Singleton2<LocalizationManager>.Instance.Translate("label_mtt_option_not_available"));
		this.IsSatellite.Value = (this.FixData.SatelliteGroup > TableGroup.none);
	}

	/// <summary>
	/// Calls the base binding first, then chains subscriptions for the initial detail response,
	/// detail changes, state changes and the club start-time response on the shared socket
	/// subscriber.
	/// </summary>
	public override void BindCommands()
	{
		base.BindCommands();
		this._socketSubscriber.Subscribe<LiveTourPackets.P_MTT_Detail_Info_Start_RES>(new Action<LiveTourPackets.P_MTT_Detail_Info_Start_RES>(this.ReceivedTournamentDetailInfoRes)).Subscribe<LiveTourPackets.P_MTT_Detail_Change_INFO>(new Action<LiveTourPackets.P_MTT_Detail_Change_INFO>(this.ReceivedTournamentDetailChange)).Subscribe<LiveTourPackets.P_MTT_State_Change_INFO>(new Action<LiveTourPackets.P_MTT_State_Change_INFO>(this.ReceivedTournamentStateChange)).Subscribe<ClubPackets3.P_Club_Set_StartTime_RES>(new Action<ClubPackets3.P_Club_Set_StartTime_RES>(this.ReceivedClubSetStartTime));
	}

	/// <summary>
	/// Translates the server session state into a display status and the timestamp the countdown
	/// should target. While playing, the late-registration timer state decides between LateReg,
	/// Standby and Running.
	/// </summary>
	private void UpdateStatus()
	{
		switch (this.ChangeData.State)
		{
		case TableSessionEvent.view:
			this.ShowTime.Value = this.ChangeData.RegisterTime;
			this.Status.Value = TournamentDetailPanel.TournamentStatus.Announced;
			break;
		case TableSessionEvent.Registration:
			this.ShowTime.Value = this.ChangeData.StartTime;
			this.Status.Value = TournamentDetailPanel.TournamentStatus.Register;
			break;
		case TableSessionEvent.Playing:
			switch (this.ChangeData.LrState)
			{
			case TimerState.time:
				this.ShowTime.Value = this.ChangeData.LrEndTime;
				this.Status.Value = TournamentDetailPanel.TournamentStatus.LateReg;
				break;
			case TimerState.standby:
				this.ShowTime.Value = this.ChangeData.StandbyEndTime;
				this.Status.Value = TournamentDetailPanel.TournamentStatus.Standby;
				break;
			default:
				this.ShowTime.Value = this.ChangeData.StartTime;
				this.Status.Value = TournamentDetailPanel.TournamentStatus.Running;
				break;
			}
			break;
		case TableSessionEvent.end:
			// Clearing ShowTime on end removes the countdown target, and IsEnd and StopTime switch
			// the view to the finished layout.
			this.ShowTime.Value = 0L;
			this.StopTime.Value = TimeHelpers.FormatUnixShortMonthDateTime(this.ChangeData.EndTime);
			this.IsEnd.Value = true;
			this.Status.Value = TournamentDetailPanel.TournamentStatus.End;
			break;
		default:
			this.ShowTime.Value = 0L;
			this.Status.Value = TournamentDetailPanel.TournamentStatus.None;
			break;
		}
		// Sent after every branch, whichever one ran, so bound views re-read ShowTime on each
		// update.
		this.ShowTime.NotifyChanged();
	}

	/// <summary>
	/// Refreshes the rows that change with live data: blind interval, target event, start time,
	/// multi-day stacks and the satellite stage markers.
	/// </summary>
	private void DefineTime()
	{
		this.BlindInterval.Value = this.ChangeData.BlindInterval;
		// Day number of the multi-day step. It feeds the target-event description and decides
		// whether the stack rows appear.
		int num = GeneralExtensions.GetDayNumber(this.FixData.MultiDayStep);
		if (this.ChangeData.TargetTour != null)
		{
			// The target event reads "name - [day label]" when the target belongs to a multi-day
			// step; otherwise it is the bare name, with null becoming an empty string.
			this.SubField[(int)ShareField.TargetEvent].Text = ((this.ChangeData.TargetTour.multiday_step != DayStage.none) ? (this.ChangeData.TargetTour.name + " - [" + GeneralExtensions.GetDisplayName(this.ChangeData.TargetTour.multiday_step) + "]") : (this.ChangeData.TargetTour.name ?? ""));
			if (this.FixData.MultiDayStep == DayStage.none)
			{
				this.SubField[(int)ShareField.TargetEventDesc].Text = Singleton2<LocalizationManager>.Instance.Translate("msg_sat_info");
			}
			else
			{
				// The template is chosen by bounty type and by whether this is the final day. Its
				// arguments are the day number, the auto-payout type as an integer, the multi-day
				// blind end level and the next day number; on day 2, {0} is 2 and {3} is 3.
				string text = (this.FixData.BountyType == CountryGroup.None2) ? ((this.FixData.MultiDayStep == DayStage.day_final) ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info")) : ((this.FixData.MultiDayStep == DayStage.day_final) ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty"));
				this.SubField[(int)ShareField.TargetEventDesc].Text = string
					.Format(text, new object[]
					{
						num,
						(int)this.FixData.AutoPayoutType,
						this.FixData.MultiDayBlindEndLevel,
						num + 1
					});
			}
			this.SubField[(int)ShareField.TargetEvent].Active = true;
			this.SubField[(int)ShareField.TargetEventDesc].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.TargetEvent].Active = false;
			this.SubField[(int)ShareField.TargetEventDesc].Active = false;
		}
		if (!this.IsSng)
		{
			this.SubField[(int)ShareField.StartTime].Text = TimeHelpers.FormatUnixLongDateTimeCulture(this.ChangeData.StartTime);
			this.SubField[(int)ShareField.StartTime].Active = true;
		}
		else
		{
			this.SubField[(int)ShareField.StartTime].Active = false;
		}
		// Stack rows appear only for day 2 or later before play has begun. Each value of 0 shows
		// "-" instead of a formatted number.
		if (num > 1 && this.ChangeData.State < TableSessionEvent.Playing)
		{
			this.SubField[(int)ShareField.LargestStack].Active = true;
			this.SubField[(int)ShareField.SmallStack].Active = true;
			this.SubField[(int)ShareField.AverageStack].Active = true;
			this.SubField[(int)ShareField.MyStack].Active = true;
			this.SubField[(int)ShareField.LargestStack].Text = ((this.ChangeData.Largest == 0L) ? "-" : NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Largest));
			this.SubField[(int)ShareField.SmallStack].Text = ((this.ChangeData.Smallest == 0L) ? "-" : NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Smallest));
			this.SubField[(int)ShareField.AverageStack].Text = ((this.ChangeData.Average == 0L) ? "-" : NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Average));
			this.SubField[(int)ShareField.MyStack].Text = ((this.ChangeData.MyStack == 0L) ? "-" : NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.MyStack));
			this.IsMultiDayStack.Value = true;
		}
		else
		{
			this.IsMultiDayStack.Value = false;
		}
		// Stage 2 or 3 takes the final-stage label when the satellite group ends at that stage,
		// and index 3 is always labeled final.
		this.StageModels[0].Text.Value = Singleton2<LocalizationManager>.Instance.Translate("label_stage_1");
		this.StageModels[1].Text.Value = ((this.FixData.SatelliteGroup != TableGroup.group_2) ? Singleton2<LocalizationManager>.Instance.Translate("label_stage_2") : Singleton2<LocalizationManager>.Instance.Translate("label_final_stage"));
		this.StageModels[2].Text.Value = ((this.FixData.SatelliteGroup != TableGroup.group_3) ? Singleton2<LocalizationManager>.Instance.Translate("label_stage_3") : Singleton2<LocalizationManager>.Instance.Translate("label_final_stage"));
		this.StageModels[3].Text.Value = Singleton2<LocalizationManager>.Instance.Translate("label_final_stage");
		// The group decides how many markers show and which one is drawn as the end: two, three or
		// four markers. The no-final groups look the same as their counterparts. Other groups
		// leave the markers untouched, and this method only ever sets flags to true.
		switch (this.FixData.SatelliteGroup)
		{
		case TableGroup.group_2:
		case TableGroup.group_2_no_final:
			this.StageModels[0].IsShow.Value = true;
			this.StageModels[1].IsShow.Value = true;
			this.StageModels[1].IsEnd.Value = true;
			break;
		case TableGroup.group_3:
		case TableGroup.group_3_no_final:
			this.StageModels[0].IsShow.Value = true;
			this.StageModels[1].IsShow.Value = true;
			this.StageModels[2].IsShow.Value = true;
			this.StageModels[2].IsEnd.Value = true;
			break;
		case TableGroup.group_4:
			this.StageModels[0].IsShow.Value = true;
			this.StageModels[1].IsShow.Value = true;
			this.StageModels[2].IsShow.Value = true;
			this.StageModels[3].IsShow.Value = true;
			this.StageModels[3].IsEnd.Value = true;
			break;
		}
		// Lights the marker for the current stage. The final stage maps to the last marker of its
		// group, and for no-final groups or other groups nothing is lit.
		switch (this.FixData.SatelliteStage)
		{
		case LevelStage.stage_1:
			this.StageModels[0].IsOn.Value = true;
			return;
		case LevelStage.stage_2:
			this.StageModels[1].IsOn.Value = true;
			return;
		case LevelStage.stage_3:
			this.StageModels[2].IsOn.Value = true;
			return;
		case LevelStage.stage_final:
			switch (this.FixData.SatelliteGroup)
			{
			case TableGroup.group_2:
				this.StageModels[1].IsOn.Value = true;
				return;
			case TableGroup.group_3:
				this.StageModels[2].IsOn.Value = true;
				return;
			case TableGroup.group_4:
				this.StageModels[3].IsOn.Value = true;
				return;
			default:
				return;
			}
		}
	}

	/// <summary>
	/// Handles the first detail response. An error closes the popup and renews the main lobby only
	/// when no game server exists, and every error shows an error popup tagged with this method's
	/// name.
	/// </summary>
	private void ReceivedTournamentDetailInfoRes(LiveTourPackets.P_MTT_Detail_Info_Start_RES packet)
	{
		if (packet.tour_no != this.TourNo || packet.club_no != this.ClubNo)
		{
			return;
		}
		if (packet.err_cd != ErrorCode2.no_error)
		{
			if (ErrorCode2.no_such_game_server == packet.err_cd)
			{
				this.ClosePopupRequest.Raise();
				RALVEREL.LobbyUISlideController lobbyUISlideController;
				if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out lobbyUISlideController))
				{
					lobbyUISlideController.Renewal(true);
				}
			}
			ErrorPopups.ShowErrorCode(packet.err_cd, MethodBase.GetCurrentMethod()?.Name, -1, -1L, "");
			return;
		}
		// Both data sets are loaded before any builder runs, because every builder reads FixData
		// and ChangeData.
		this.FixData.LoadFromLobbyDetail(packet.baseData);
		this.ChangeData.CopyFromLobbyDetail(packet.updateData);
		// Set before DefineMainText, which chooses between the rank display and the
		// remaining-player display from this value.
		this.MyRank.Value = packet.updateData.my_rank;
		this.DefineSubFieldText();
		// UpdateStatus must run before SetRenewalPlayModel, which reads IsEnd, and before
		// DefineMainPrize, which returns early once the status is End.
		this.UpdateStatus();
		this.DefineTime();
		this.SetRenewalPlayModel();
		this.DefineMainText();
		this.DefineMainPrize();
		this.Highlight();
		this.ResizeRequest.Raise();
	}

	/// <summary>
	/// Handles incremental updates for this tournament. Any error closes the popup without a
	/// message, and FixData and the sub-field rows stay as they were first loaded.
	/// </summary>
	private void ReceivedTournamentDetailChange(LiveTourPackets.P_MTT_Detail_Change_INFO packet)
	{
		if (packet.tour_no != this.TourNo || packet.club_no != this.ClubNo)
		{
			return;
		}
		if (packet.err_cd != ErrorCode2.no_error)
		{
			this.ClosePopupRequest.Raise();
			return;
		}
		this.ChangeData.CopyFromLobbyDetail(packet.detailChange);
		this.MyRank.Value = packet.detailChange.my_rank;
		this.UpdateStatus();
		this.DefineTime();
		this.SetRenewalPlayModel();
		this.DefineMainText();
		this.DefineMainPrize();
		this.Highlight();
		this.ResizeRequest.Raise();
	}

	private void ReceivedTournamentStateChange(LiveTourPackets.P_MTT_State_Change_INFO packet)
	{
		if (packet.tour_no != this.TourNo)
		{
			return;
		}
	}

	/// <summary>
	/// Applies a club start-time change: it stores the new start and registration times and reruns
	/// only the status and time builders. An error response is ignored.
	/// </summary>
	private void ReceivedClubSetStartTime(ClubPackets3.P_Club_Set_StartTime_RES packet)
	{
		if (packet.tour_no != this.TourNo || packet.club_no != this.ClubNo)
		{
			return;
		}
		if (packet.err_cd != ErrorCode2.no_error)
		{
			return;
		}
		this.ChangeData.StartTime = packet.time;
		this.ChangeData.RegisterTime = packet.reg_start_time;
		this.UpdateStatus();
		this.DefineTime();
	}

	/// <summary>
	/// Passes the target stack, formatted with grouping, into the guide text. The dark-style flag
	/// is true when the theme is Black.
	/// </summary>
	private void ShowGuideHitRun()
	{
		Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.HitRun, new string[]
		{
			string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hit_run_info_01"), NumberFormatting.FormatGroupedLong(this.FixData.TargetStack))
		}), this.TourInfo.Theme == StoneColor.Black);
	}

	/// <summary>
	/// Club tournaments open the club bounty guide with no arguments and dark style. Public ones
	/// pass the unscaled bounty amount and the in-the-money rank formatted with the current
	/// culture.
	/// </summary>
	private void ShowGuideBounty()
	{
		if (this.ClubNo > 0)
		{
			Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.Bounty, Array.Empty<string>()), true);
			return;
		}
		Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.PublicBounty, new string[]
		{
			NumberFormatting.FormatSignedChips(this.FixData.BountyChip, false, ScalingMode.NotScaled),
			this.ChangeData.ItmRank.ToString(CultureInfo.CurrentCulture)
		}), false);
	}

	/// <summary>
	/// A fresh view id is allocated for this popup's server subscription, and OnHidePanel uses
	/// it to unsubscribe. The countdown loop starts here and ends when the view hides or is
	/// disposed.
	/// </summary>
	protected override void OnShowPanel()
	{
		// The key is allocated before the start request because the same value must be sent again
		// by OnHidePanel to end this stream.
		this._viewId = RALVEREL.FSMonoSingleton<RALVEREL.DataManager>.Instance.alloc_sequential_key();
		base.OnShowPanel();
		// The entry number is narrowed to a byte for the request. The manager flag comes from the
		// club info looked up by this tournament's club number.
		NetworkHub.Sender.StartMttDetailInfo(this.GCKey, this.TourNo, (byte)this.TourInfo.EntryNo, this.ClubNo, ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(this.ClubNo)), this._viewId);
		this.RenewalTime().Forget();
	}

	/// <summary>
	/// Polls every 0.1 seconds while the view is shown and not disposed. Texts are refreshed only
	/// during Running, LateReg and Standby; other statuses just wait for the next tick.
	/// </summary>
	private async UniTaskVoid RenewalTime()
	{
		while (this.IsShowView && !this._disposed)
		{
			if (this.Status.Value == TournamentDetailPanel.TournamentStatus.Running || this.Status.Value == TournamentDetailPanel.TournamentStatus.LateReg || this.Status.Value == TournamentDetailPanel.TournamentStatus.Standby)
			{
				int textSeconds = this.GetTextSeconds();
				// Advances the level when the countdown reaches zero outside the next break
				// window, meaning the break has not started yet or has already ended. During the
				// break both comparisons are false, so the level holds. AddBlindLevel moves
				// BlindUpTime forward, which lifts the next tick's countdown above zero.
				if (textSeconds <= 0 && (TimeHelpers.UnixToLocalDate(this.ChangeData.NextBreakTimeStart, true) > DateTime.Now || TimeHelpers.UnixToLocalDate(this.ChangeData.NextBreakTimeEnd, true) < DateTime.Now))
				{
					this.AddBlindLevel();
				}
				this.PlayModel.BlindTimeText.Value = TimeHelpers.FormatMinutesColonSeconds(textSeconds, false);
				// With no breaks configured the break text is cleared. During a break it shows the
				// in-progress label, and otherwise a countdown to the next break start using a
				// club or public template.
				if (!this.FixData.IsBreakTime)
				{
					this.PlayModel.BreakText.Value = string.Empty;
				}
				else if (this.ChangeData.IsBreakTimeIn)
				{
					this.PlayModel.BreakText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_break_progress");
				}
				else
				{
					int breakSeconds = TimeHelpers.SecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(this.ChangeData.NextBreakTimeStart, true));
					this.PlayModel.BreakText.Value = string.Format(this.IsClub ? Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_break") : Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_break2"), TimeHelpers.FormatMinutesColonSeconds(breakSeconds, false));
				}
			}
			await UniTask.WaitForSeconds(0.1f, false, PlayerLoopTiming.Update);
		}
	}

	/// <summary>
	/// Advances the blind level locally between server packets. It stops at the multi-day end level
	/// and when the current and next small blinds or big blinds are equal. Otherwise it adds one
	/// level and moves BlindUpTime by one interval; for example, 1000 with an interval of 600
	/// becomes 1600. Blind amounts stay as last received.
	/// </summary>
	private void AddBlindLevel()
	{
		if (this.ChangeData.CurrLevel == this.FixData.MultiDayBlindEndLevel)
		{
			return;
		}
		if (this.ChangeData.CurrBlindSB == this.ChangeData.NextBlindSB || this.ChangeData.CurrBlindBB == this.ChangeData.NextBlindBB)
		{
			return;
		}
		this.ChangeData.CurrLevel++;
		this.ChangeData.BlindUpTime += this.ChangeData.BlindInterval;
		this.SetRenewalPlayModel();
	}

	/// <summary>
	/// Ends the server stream tied to this view's key. The RenewalTime loop exits on its next
	/// check, once the view no longer reports as shown.
	/// </summary>
	protected override void OnHidePanel()
	{
		base.OnHidePanel();
		NetworkHub.Sender.EndMttDetailInfo(this.GCKey, this._viewId);
		this._viewId = -1;
	}

	/// <summary>
	/// Estimates the next blind-up time allowing for the next break. When the break ends before
	/// BlindUpTime, the break's length is subtracted; for example, BlindUpTime 1000 and a 700–800
	/// break give 900 before it starts and 950 at time 750. When the break extends past
	/// BlindUpTime, the result is BlindUpTime if the break starts at or after it, now if the break
	/// has begun, and the break start otherwise. Missing break times return BlindUpTime as it is.
	/// </summary>
	private long GetLateRegBlindInterval()
	{
		if (this.ChangeData.NextBreakTimeStart == 0L || this.ChangeData.NextBreakTimeEnd == 0L)
		{
			return this.ChangeData.BlindUpTime;
		}
		long nowSecond = TimeHelpers.ToUnixSeconds(DateTime.Now, true);
		if (this.ChangeData.NextBreakTimeEnd < this.ChangeData.BlindUpTime)
		{
			if (this.ChangeData.NextBreakTimeStart <= nowSecond)
			{
				return this.ChangeData.BlindUpTime - (this.ChangeData.NextBreakTimeEnd - nowSecond);
			}
			return this.ChangeData.BlindUpTime - (this.ChangeData.NextBreakTimeEnd - this.ChangeData.NextBreakTimeStart);
		}
		else
		{
			if (this.ChangeData.NextBreakTimeStart >= this.ChangeData.BlindUpTime)
			{
				return this.ChangeData.BlindUpTime;
			}
			if (this.ChangeData.NextBreakTimeStart <= nowSecond)
			{
				return nowSecond;
			}
			return this.ChangeData.NextBreakTimeStart;
		}
	}

	/// <summary>
	/// Hides the blind panel before play begins and otherwise rebuilds its level, timer, blinds,
	/// antes, stack rows, entry counts and break info from ChangeData.
	/// </summary>
	private void SetRenewalPlayModel()
	{
		if (this.ChangeData.State < TableSessionEvent.Playing)
		{
			this.PlayModel.IsShow.Value = false;
			return;
		}
		this.PlayModel.IsShow.Value = true;
		this.PlayModel.BlindLv.Value = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_level"), NumberFormatting.FormatGrouped(this.ChangeData.CurrLevel));
		// After play has ended, the timer is cleared to DateTime.MinValue and the blind timer
		// stops.
		if (this.ChangeData.State > TableSessionEvent.Playing)
		{
			this.PlayModel.BlindTime.Value = DateTime.MinValue;
			this.PlayModel.IsPlayBlind.Value = false;
		}
		else if (this.ChangeData.IsBreakTimeIn || this.ChangeData.LrState == TimerState.standby)
		{
			this.PlayModel.BlindTime.Value = DateTime.Now.AddSeconds(this.ChangeData.BlindUpTime);
			this.PlayModel.IsPlayBlind.Value = false;
		}
		else
		{
			int textSeconds = this.GetTextSeconds();
			// A positive countdown is added to now. Otherwise BlindUpTime is treated as a Unix
			// time and converted to local time.
			this.PlayModel.BlindTime.Value = ((textSeconds > 0) ? DateTime.Now.AddSeconds(textSeconds) : TimeHelpers.UnixToLocalDate(this.ChangeData.BlindUpTime, true));
			this.PlayModel.IsPlayBlind.Value = true;
		}
		// For the SixPlusHo variant only the small-blind value is shown; other variants show "SB /
		// BB".
		if (PokerGameExtensions.GetVariant(this.TourInfo.Currency) == GameVariant2.SixPlusHo)
		{
			this.PlayModel.CurrentBlind.Value = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.CurrBlindSB);
			this.PlayModel.NextBlind.Value = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.NextBlindSB);
		}
		else
		{
			this.PlayModel.CurrentBlind.Value = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.CurrBlindSB) + " / " + NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.CurrBlindBB);
			this.PlayModel.NextBlind.Value = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.NextBlindSB) + " / " + NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.NextBlindBB);
		}
		this.PlayModel.CurrentAnte.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_blinds_ante") + " " + NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.CurrBlindAnte);
		this.PlayModel.NextAnte.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_blinds_ante") + " " + NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.NextBlindAnte);
		// On the last blind level of a multi-day step, the next blind is hidden and a final-blind
		// notice shows the day number.
		if (this.FixData.MultiDayStep != DayStage.none && this.FixData.MultiDayBlindEndLevel == this.ChangeData.CurrLevel)
		{
			this.PlayModel.IsShowNextBlind.Value = false;
			this.PlayModel.Field[TournamentFilterFlags.MultiDayFinal].Active = true;
			this.PlayModel.Field[TournamentFilterFlags.MultiDayFinal].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_final_blind"), GeneralExtensions.GetDayNumber(this.FixData.MultiDayStep));
		}
		else
		{
			this.PlayModel.IsShowNextBlind.Value = true;
			this.PlayModel.Field[TournamentFilterFlags.MultiDayFinal].Active = false;
		}
		this.PlayModel.Field[TournamentFilterFlags.LargestStack].Active = true;
		this.PlayModel.Field[TournamentFilterFlags.LargestStack].Text = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Largest);
		this.PlayModel.Field[TournamentFilterFlags.SmallStack].Active = true;
		this.PlayModel.Field[TournamentFilterFlags.SmallStack].Text = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Smallest);
		this.PlayModel.Field[TournamentFilterFlags.AverageStack].Active = true;
		this.PlayModel.Field[TournamentFilterFlags.AverageStack].Text = NumberFormatting.FormatChipsForMode(true, this.ClubNo, this.ChangeData.Average);
		if (this.IsSng)
		{
			this.PlayModel.Field[TournamentFilterFlags.TotalBuyIn].Active = false;
			this.PlayModel.Field[TournamentFilterFlags.BuyIn].Active = false;
			this.PlayModel.Field[TournamentFilterFlags.ReEntry].Active = false;
		}
		else
		{
			this.PlayModel.Field[TournamentFilterFlags.TotalBuyIn].Active = true;
			this.PlayModel.Field[TournamentFilterFlags.BuyIn].Active = true;
			this.PlayModel.Field[TournamentFilterFlags.ReEntry].Active = true;
			// When day-one multi-day counts exist, they replace the live totals, and re-entries
			// are derived as the difference; for example, 120 total and 100 unique give 20.
			if (this.ChangeData.MultiDayDay1Players != 0)
			{
				this.PlayModel.Field[TournamentFilterFlags.TotalBuyIn].Text = NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players);
				this.PlayModel.Field[TournamentFilterFlags.BuyIn].Text = NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1PlayersUnique);
				this.PlayModel.Field[TournamentFilterFlags.ReEntry].Text = NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players - this.ChangeData.MultiDayDay1PlayersUnique);
			}
			else
			{
				this.PlayModel.Field[TournamentFilterFlags.TotalBuyIn].Text = NumberFormatting.FormatGrouped(this.ChangeData.BuyIn + this.ChangeData.ReEntry);
				this.PlayModel.Field[TournamentFilterFlags.BuyIn].Text = NumberFormatting.FormatGrouped(this.ChangeData.BuyIn);
				this.PlayModel.Field[TournamentFilterFlags.ReEntry].Text = NumberFormatting.FormatGrouped(this.ChangeData.ReEntry);
			}
		}
		// The break row shows only when breaks are configured and the tournament has not ended.
		// With breaks disabled, NextBreakTime and IsShowBreakTime are left as they were.
		this.PlayModel.Field[TournamentFilterFlags.BreakTime].Active = (this.FixData.IsBreakTime && !this.IsEnd.Value);
		if (this.FixData.IsBreakTime)
		{
			if (this.ChangeData.IsBreakTimeIn)
			{
				this.PlayModel.Field[TournamentFilterFlags.BreakTime].Text = Singleton2<LocalizationManager>.Instance.Translate("label_break_progress");
				this.PlayModel.NextBreakTime.Value = DateTime.MinValue;
				this.PlayModel.IsShowBreakTime.Value = false;
				return;
			}
			this.PlayModel.Field[TournamentFilterFlags.BreakTime].Text = string.Empty;
			this.PlayModel.NextBreakTime.Value = TimeHelpers.UnixToLocalDate(this.ChangeData.NextBreakTimeStart, true);
			this.PlayModel.IsShowBreakTime.Value = true;
		}
	}

	/// <summary>
	/// Seconds shown on the blind timer. In standby it is the current blind stop time, and during a
	/// break BlindUpTime is read as remaining seconds. A zero BlindUpTime gives 0. Otherwise it is
	/// the ceiling of seconds until BlindUpTime, capped at the interval; for example, 700 seconds
	/// left with an interval of 600 gives 600.
	/// </summary>
	private int GetTextSeconds()
	{
		if (this.ChangeData.LrState == TimerState.standby)
		{
			return this.ChangeData.CurrBlindStopTime;
		}
		if (this.ChangeData.IsBreakTimeIn)
		{
			return (int)this.ChangeData.BlindUpTime;
		}
		if (this.ChangeData.BlindUpTime == 0L)
		{
			return 0;
		}
		long blindUpTime = this.ChangeData.BlindUpTime;
		return Math.Min(TimeHelpers.CeilingSecondsBetween(DateTime.Now, TimeHelpers.UnixToLocalDate(blindUpTime, true)), this.ChangeData.BlindInterval);
	}

	/// <summary>
	/// Builds the main summary by setting texts and collecting a bit mask of the fields that should
	/// be visible. The final loop sets Active for every field from that mask, so any field not
	/// added is hidden. The Time field is visible in every case except SnG registration.
	/// </summary>
	private void DefineMainText()
	{
		PrizeInfoFlags mtRefresh = PrizeInfoFlags.None;
		if (this.IsSng && this.ChangeData.State == TableSessionEvent.Registration)
		{
			mtRefresh |= PrizeInfoFlags.SngEntry;
			// During SnG registration the template receives a '#'-prefixed theme color, the
			// maximum player count and a fixed number.
			this.MainField[(int)PrizeInfoFlags.SngEntry].Text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_sng_register_v2"), new object[]
			{
				"#" + ColorUtility.ToHtmlStringRGB(ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourInfoDetailTotalEntries)),
				this.FixData.MaxPlayer,
				32
			});
		}
		else
		{
			mtRefresh |= PrizeInfoFlags.Time;
		}
		// Once ended, the summary shows total running time from start to end. If there were
		// re-entries, entries read as "total(buy-ins/re-entries)", so 80 buy-ins and 20 re-entries
		// give "100(80/20)"; otherwise the joined-user count is shown.
		if (this.ChangeData.State >= TableSessionEvent.end)
		{
			mtRefresh |= PrizeInfoFlags.TotalRunningTime;
			this.MainField[(int)PrizeInfoFlags.TotalRunningTime].Text = TimeHelpers.FormatHoursMinutesSeconds(TimeHelpers.SecondsBetween(TimeHelpers.UnixToLocalDate(this.ChangeData.StartTime, false), TimeHelpers.UnixToLocalDate(this.ChangeData.EndTime, false)));
			if (this.ChangeData.ReEntry > 0)
			{
				mtRefresh |= PrizeInfoFlags.TotalEntryPrize;
				this.MainField[(int)PrizeInfoFlags.TotalEntryPrize].Text = NumberFormatting.FormatGrouped(this.ChangeData.BuyIn + this.ChangeData.ReEntry) + "(" + NumberFormatting.FormatGrouped(this.ChangeData.BuyIn) + "/" + NumberFormatting.FormatGrouped(this.ChangeData.ReEntry) + ")";
			}
			else
			{
				mtRefresh |= PrizeInfoFlags.Entry;
				this.MainField[(int)PrizeInfoFlags.Entry].Text = NumberFormatting.FormatGrouped(this.ChangeData.JoinUserCnt);
				this.MainField[(int)PrizeInfoFlags.TotalEntryPrize].Text = NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players) + "(" + NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1PlayersUnique) + "/" + NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players - this.ChangeData.MultiDayDay1PlayersUnique) + ")";
			}
		}
		else if (this.ChangeData.State < TableSessionEvent.Playing)
		{
			this.MainField[(int)PrizeInfoFlags.TotalPrize].Text = (this.IsClub ? NumberFormatting.FormatClubChip(this.ClubNo, this.ChangeData.TotalPrizeAmount + this.ChangeData.TotalBountyAmount, ScalingMode.Auto) : string.Empty);
			if (this.ClubNo > 0)
			{
				this.MainField[(int)PrizeInfoFlags.BuyIn].Text = ((this.FixData.BountyType != CountryGroup.None2) ? NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.BuyInChip + this.FixData.FeeChip + this.FixData.BountyChip, ScalingMode.Auto) : NumberFormatting.FormatClubChip(this.ClubNo, this.FixData.BuyInChip + this.FixData.FeeChip, ScalingMode.Auto));
			}
			else
			{
				string text;
				if (this.FixData.IsVenueEvent && EligibilityText.TryGetEligibleText(this.FixData.Brand, out text))
				{
					this.MainField[(int)PrizeInfoFlags.BuyIn].Text = text;
				}
				else
				{
					this.MainField[(int)PrizeInfoFlags.BuyIn].Text = this.FixData.BuyInTxt;
				}
			}
			this.MainField[(int)PrizeInfoFlags.Entry].Text = NumberFormatting.FormatGrouped(this.ChangeData.JoinUserCnt);
			mtRefresh |= (PrizeInfoFlags.TotalPrize | PrizeInfoFlags.BuyIn | PrizeInfoFlags.Entry);
			// From day 2 onward the day-one entry breakdown is also shown, formatted as
			// total(unique/re-entries).
			if (GeneralExtensions.GetDayNumber(this.FixData.MultiDayStep) > 1)
			{
				this.MainField[(int)PrizeInfoFlags.TotalEntryPrize].Text = NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players) + "(" + NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1PlayersUnique) + "/" + NumberFormatting.FormatGrouped(this.ChangeData.MultiDayDay1Players - this.ChangeData.MultiDayDay1PlayersUnique) + ")";
				mtRefresh |= PrizeInfoFlags.TotalEntryPrize;
			}
		}
		else
		{
			// While playing, the headline uses rich-text color and size tags, with the theme's
			// rank color converted to an RGB hex string.
			string htmlStringRGB = ColorUtility.ToHtmlStringRGB(ColorPalettes.SOColor.GetThemePopupColor(this.TourInfo.Theme, UiThemeElement.TourInfoDetailMyRank));
			if (this.MyRank.Value != 0)
			{
				this.MainField[(int)PrizeInfoFlags.MyRank].Text = string.Concat(new string[]
				{
					"<color=#",
					htmlStringRGB,
					"><size=92>",
					NumberFormatting.ToOrdinalText(this.MyRank.Value),
					"</size></color> / <size=58>",
					NumberFormatting.FormatGrouped(this.ChangeData.RemainUserCnt),
					"</size>"
				});
				mtRefresh |= PrizeInfoFlags.MyRank;
			}
			else
			{
				this.MainField[(int)PrizeInfoFlags.LeftPlayer].Text = string.Concat(new string[]
				{
					"<color=#",
					htmlStringRGB,
					"><size=92>",
					NumberFormatting.FormatGrouped(this.ChangeData.RemainUserCnt),
					"</size></color> / <size=58>",
					NumberFormatting.FormatGrouped(this.ChangeData.JoinUserCnt),
					"</size>"
				});
				mtRefresh |= PrizeInfoFlags.LeftPlayer;
			}
			// Prize rows depend on the tour kind and throw for kinds other than SnG and MTT. Club
			// SnG shows each of the top three prizes only when that index exists, while public SnG
			// only marks the total, first and next fields visible.
			switch (PokerGameExtensions.GetTourKind(this.TourInfo.Currency))
			{
			case GameSessionKind.sng_game:
				if (this.ClubNo > 0)
				{
					PokerPackets2.P_Rank_Prize p_Rank_Prize2;
					if (IndexAccessExtension.TryGetValue<PokerPackets2.P_Rank_Prize>(this.ChangeData.Top3Prizes, 0, out p_Rank_Prize2))
					{
						this.MainField[(int)PrizeInfoFlags.SngRank1].Text = NumberFormatting.FormatClubChip(this.ClubNo, p_Rank_Prize2.amount, ScalingMode.Auto);
						mtRefresh |= PrizeInfoFlags.SngRank1;
					}
					PokerPackets2.P_Rank_Prize p_Rank_Prize3;
					if (IndexAccessExtension.TryGetValue<PokerPackets2.P_Rank_Prize>(this.ChangeData.Top3Prizes, 1, out p_Rank_Prize3))
					{
						this.MainField[(int)PrizeInfoFlags.SngRank2].Text = NumberFormatting.FormatClubChip(this.ClubNo, p_Rank_Prize3.amount, ScalingMode.Auto);
						mtRefresh |= PrizeInfoFlags.SngRank2;
					}
					PokerPackets2.P_Rank_Prize p_Rank_Prize4;
					if (IndexAccessExtension.TryGetValue<PokerPackets2.P_Rank_Prize>(this.ChangeData.Top3Prizes, 2, out p_Rank_Prize4))
					{
						this.MainField[(int)PrizeInfoFlags.SngRank3].Text = NumberFormatting.FormatClubChip(this.ClubNo, p_Rank_Prize4.amount, ScalingMode.Auto);
						mtRefresh |= PrizeInfoFlags.SngRank3;
					}
				}
				else
				{
					mtRefresh |= (PrizeInfoFlags.TotalPrize | PrizeInfoFlags.FirstPrize | PrizeInfoFlags.NextPrize);
				}
				break;
			// MTT always shows the total prize field, and shows first and next prizes except on
			// day 1 of a multi-day event.
			case GameSessionKind.mtt_game:
				this.MainField[(int)PrizeInfoFlags.TotalPrize].Text = (this.IsClub ? NumberFormatting.FormatClubChip(this.ClubNo, this.ChangeData.TotalPrizeAmount + this.ChangeData.TotalBountyAmount, ScalingMode.Auto) : string.Empty);
				mtRefresh |= PrizeInfoFlags.TotalPrize;
				if (GeneralExtensions.GetDayNumber(this.FixData.MultiDayStep) != 1)
				{
					mtRefresh |= (PrizeInfoFlags.FirstPrize | PrizeInfoFlags.NextPrize);
					PokerPackets2.P_Rank_Prize p_Rank_Prize5;
					if (IndexAccessExtension.TryGetValue<PokerPackets2.P_Rank_Prize>(this.ChangeData.Top3Prizes, 0, out p_Rank_Prize5))
					{
						// When the first prize is an automatic tournament registration, club
						// tournaments show "entry to" followed by the prize name instead of an
						// amount.
						if (p_Rank_Prize5.PrizeType == ItemKind.auto_tour_register)
						{
							this.MainField[(int)PrizeInfoFlags.FirstPrize].Text = (this.IsClub ? ("<color=#c1c4ca><size=22>" + string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), "</size></color>\n<b><size=34>" + p_Rank_Prize5.name) + "</size></b>") : string.Empty);
							this.MainField[(int)PrizeInfoFlags.NextPrize].Text = (this.IsClub ? ((this.ChangeData.NextRankPrize.PrizeType == ItemKind.auto_tour_register) ? ("<color=#c1c4ca><size=22>" + string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_entry_to"), "</size></color>\n<b><size=34>" + p_Rank_Prize5.name) + "</size></b>") : NumberFormatting.FormatClubChip(this.ClubNo, this.ChangeData.NextRankPrize.amount, ScalingMode.Auto)) : string.Empty);
						}
						else
						{
							this.MainField[(int)PrizeInfoFlags.FirstPrize].Text = (this.IsClub ? NumberFormatting.FormatClubChip(this.ClubNo, p_Rank_Prize5.amount, ScalingMode.Auto) : string.Empty);
							// The next-prize text is updated only when the next rank is above 1;
							// otherwise it keeps its earlier text.
							if (this.ChangeData.NextRank > 1)
							{
								this.MainField[(int)PrizeInfoFlags.NextPrize].Text = (this.IsClub ? NumberFormatting.FormatClubChip(this.ClubNo, this.ChangeData.NextRankPrize.amount, ScalingMode.Auto) : string.Empty);
							}
						}
					}
					else
					{
						this.MainField[(int)PrizeInfoFlags.FirstPrize].Text = string.Empty;
						this.MainField[(int)PrizeInfoFlags.NextPrize].Text = string.Empty;
					}
				}
				break;
			default:
				throw new ArgumentOutOfRangeException();
			}
		}
		// Visibility for every main field comes from the mask alone, whatever text each field
		// already holds.
		foreach (object obj in Enum.GetValues(typeof(PrizeInfoFlags)))
		{
			PrizeInfoFlags mtFields = (PrizeInfoFlags)obj;
			this.MainField[(int)mtFields].Active = ((mtRefresh & mtFields) != PrizeInfoFlags.None);
		}
	}

	/// <summary>
	/// Fills the multi-currency prize models for public tournaments that have not ended; club and
	/// ended tournaments keep their last values.
	/// </summary>
	private void DefineMainPrize()
	{
		if (this.Status.Value == TournamentDetailPanel.TournamentStatus.End)
		{
			return;
		}
		if (this.IsClub)
		{
			return;
		}
		if (this.FixData.BountyType != CountryGroup.None2)
		{
			// Bounty tournaments add the bounty pool to the dollar prizes. If the sum exceeds its
			// limit, the award type switches to multiple currency and the same-for-all flag is
			// cleared; both changes stay in FixData for later calls.
			List<PokerPackets2.P_MTT_Multi_Pirze> multiPrizeAmount = CurrencyExtensions.AddToDollarPrizes(this.FixData.MultiPrizeList, this.ChangeData.TotalBountyAmount, out var exceeded);
			if (exceeded)
			{
				this.FixData.AwardType = TournamentFeature2.pub_multiple_currency;
				this.FixData.IsTotalPrizeSameAll = false;
			}
			if (this.FixData.AwardType == TournamentFeature2.pub_multiple_currency)
			{
				this.TotalMultiPrize.Value.prizes = multiPrizeAmount;
				this.TotalMultiPrize.Value.totalPrizeAmount = this.ChangeData.TotalPrizeAmount;
			}
			else
			{
				this.TotalMultiPrize.Value.firstPrizeTy = ItemKind.tdollar;
				// Without multiple currencies, the total shown is the amount of the first entry in
				// the combined list.
				this.TotalMultiPrize.Value.totalPrizeAmount = multiPrizeAmount[0].amount;
			}
		}
		else if (this.FixData.AwardType == TournamentFeature2.pub_multiple_currency)
		{
			this.TotalMultiPrize.Value.prizes = this.FixData.MultiPrizeList;
			this.TotalMultiPrize.Value.totalPrizeAmount = this.ChangeData.TotalPrizeAmount;
		}
		else
		{
			this.TotalMultiPrize.Value.firstPrizeTy = this.FixData.FirstPrizeType;
			this.TotalMultiPrize.Value.totalPrizeAmount = this.ChangeData.TotalPrizeAmount;
		}
		this.TotalMultiPrize.Value.awardType = this.FixData.AwardType;
		this.TotalMultiPrize.Value.totalPrizeIsSameAll = this.FixData.IsTotalPrizeSameAll;
		this.TotalMultiPrize.Value.totalPrizeName = this.FixData.TotalPrizeName;
		PokerPackets2.P_Rank_Prize p_Rank_Prize;
		// The first prize is null when no top prize exists at index 0.
		this.FirstMultiPrize.Value.prize = (IndexAccessExtension.TryGetValue<PokerPackets2.P_Rank_Prize>(this.ChangeData.Top3Prizes, 0, out p_Rank_Prize) ? p_Rank_Prize : null);
		this.NextMultiPrize.Value.prize = this.ChangeData.NextRankPrize;
		// The prize objects were mutated in place, so each property is notified explicitly to push
		// the new contents to bindings.
		this.TotalMultiPrize.NotifyChanged();
		this.FirstMultiPrize.NotifyChanged();
		this.NextMultiPrize.NotifyChanged();
	}

	/// <summary>
	/// None leaves the status visuals unchanged, and End makes DefineMainPrize stop updating.
	/// </summary>
	public enum TournamentStatus
	{
		None,
		Announced,
		Register,
		Running,
		LateReg,
		Standby,
		End
	}
}
