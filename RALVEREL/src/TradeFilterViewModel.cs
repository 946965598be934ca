/*
 * Holds the current trade filter as Data and tells listeners through property notification and the
 * ChangeFilter request when it changes. The constructor loads the FilterInfo for its category from
 * FilterBuilder and starts from the first entry, rebuilding its label text for Recode. ShowFilter
 * opens the three-choice trade credit popup for Recode and the generic list popup for other
 * categories. Their callbacks replace Data and raise ChangeFilter. GetPeriodStartTicks and
 * GetPeriodEndTicks turn Data.period into Unix-second bounds.
 */
using System;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;

public class TradeFilterViewModel : ObservableObject
{
	private FilterInfo.Data _data;

	public readonly SimpleCommand ShowFilter;

	public readonly InteractionRequest ChangeFilter;

	private readonly FilterInfo _filterInfo;

	/// <summary>
	/// This starts at 0 to match the data[0] that the constructor loads, so choosing the first list
	/// entry again changes nothing.
	/// </summary>
	private int _selectFilterIdx;

	/// <summary>
	/// These three indices are used only on the Recode path and are passed back to the popup, so it
	/// reopens showing the last choice.
	/// </summary>
	private int _typeFilterIdx;

	private int _orderFilterIdx;

	private int _periodFilterIdx;

	private readonly DataCategory _filterType;

	public FilterInfo.Data Data
	{
		get
		{
			return _data;
		}
		set
		{
			// Set stores the value and raises a property change named "Data".
			Set(ref _data, value, "Data");
		}
	}

	/// <summary>
	/// Periods 1, 2 and 3 map to the yesterday, past 7 and past 30 labels, and any other value,
	/// including 0, maps to today.
	/// </summary>
	private string GetPeriodLabel(int period)
	{
		return period switch
		{
			1 => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_yesterday"),
			2 => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_past7"),
			3 => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_past30"),
			_ => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_today"),
		};
	}

	private void OnTradeFilterSelected(int typeIdx, int orderIdx, int periodIdx)
	{
		_typeFilterIdx = typeIdx;
		_orderFilterIdx = orderIdx;
		_periodFilterIdx = periodIdx;
		// Type index 1 maps to send_out, 2 maps to claim_back, and anything else maps to all.
		TransferAction etc = typeIdx switch
		{
			1 => TransferAction.send_out,
			2 => TransferAction.claim_back,
			_ => TransferAction.all,
		};
		// Order index 0 becomes 2, which GetOrderLabel shows with the "new" key, and any other
		// index becomes 1, shown with the "old" key.
		byte order = ((orderIdx != 0) ? (byte)1 : ((byte)2));
		// For example, periodIdx 2, typeIdx 1 and orderIdx 0 give the past-7 label, the send label
		// and the new label, joined by commas.
		FilterInfo.Data data = new FilterInfo.Data
		{
			period = periodIdx,
			etc = etc,
			order = order,
			field = GetPeriodLabel(periodIdx) + "," + GetTransferActionLabel(etc) + "," + GetOrderLabel(order)
		};
		Data = data;
		// Raised after Data is replaced, so listeners read the new filter.
		ChangeFilter.Raise();
	}

	private void OnFilterSelected(int index)
	{
		// Picking the entry that is already selected neither replaces Data nor raises
		// ChangeFilter.
		if (_selectFilterIdx != index)
		{
			_selectFilterIdx = index;
			// The index is not range-checked here, so it must be a valid position in
			// _filterInfo.data.
			Data = _filterInfo.data[index];
			ChangeFilter.Raise();
		}
	}

	/// <summary>
	/// Periods 0, 2 and 3 all end at tomorrow's midnight, and period 1 ends at today's midnight,
	/// since DateTime.Today is already midnight. For example, yesterday covers exactly one day
	/// ending where today begins.
	/// </summary>
	public long GetPeriodEndTicks()
	{
		DateTime today = DateTime.Today;
		switch (Data.period)
		{
		case 2:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), applyLatency: false);
		case 3:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), applyLatency: false);
		default:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(1.0), applyLatency: false);
		case 1:
			return TimeHelpers.ToUnixSeconds(today, applyLatency: false);
		}
	}

	public TradeFilterViewModel(DataCategory filterType)
	{
		_filterType = filterType;
		_filterInfo = FilterBuilder.GetFilterInfo(filterType);
		// For Recode the first entry's field is rebuilt in the same comma format as
		// OnTradeFilterSelected, with etc cast to TransferAction.
		if (_filterType == DataCategory.Recode)
		{
			FilterInfo.Data data = _filterInfo.data[0];
			data.field = GetPeriodLabel(data.period) + "," + GetTransferActionLabel((TransferAction)data.etc) + "," + GetOrderLabel(data.order);
			Data = data;
		}
		else
		{
			Data = _filterInfo.data[0];
		}
		ShowFilter = new SimpleCommand(OnShowFilter);
		ChangeFilter = new InteractionRequest();
	}

	private string GetTransferActionLabel(TransferAction action)
	{
		return action switch
		{
			TransferAction.send_out => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_send"), 
			TransferAction.claim_back => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_claim"), 
			_ => Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_all"), 
		};
	}

	private string GetOrderLabel(int order)
	{
		if (order != 2)
		{
			return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_old");
		}
		return Singleton2<LocalizationManager>.Instance.Translate("label_trade_filter_new");
	}

	/// <summary>
	/// Period 3 starts 29 days back, so with the end at tomorrow it spans 30 days. Period 2 starts
	/// 6 days back for 7 days, period 1 starts at yesterday's midnight, and any other period starts
	/// at today's midnight.
	/// </summary>
	public long GetPeriodStartTicks()
	{
		DateTime today = DateTime.Today;
		switch (Data.period)
		{
		case 3:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(-29.0), applyLatency: false);
		case 2:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(-6.0), applyLatency: false);
		case 1:
			return TimeHelpers.ToUnixSeconds(today.Date.AddDays(-1.0), applyLatency: false);
		default:
			return TimeHelpers.ToUnixSeconds(today, applyLatency: false);
		}
	}

	/// <summary>
	/// The Recode popup receives the remembered type, order and period indices, and the other popup
	/// receives the whole FilterInfo, the current index and a dark theme.
	/// </summary>
	private void OnShowFilter()
	{
		if (_filterType == DataCategory.Recode)
		{
			Singleton2<PopupManager3>.Instance.ShowTradeCreditFilter(_typeFilterIdx, _orderFilterIdx, _periodFilterIdx, OnTradeFilterSelected);
		}
		else
		{
			Singleton2<PopupManager3>.Instance.ShowFilterPopup(_filterInfo, _selectFilterIdx, OnFilterSelected, ThemeMode.Dark);
		}
	}
}
