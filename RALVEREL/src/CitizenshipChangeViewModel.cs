/*
 * Lists the user's citizenship entries and lets them switch to one. OnStart fetches and sorts the
 * entries and preselects the account's country, row clicks move a single selection, and
 * ConfirmCommand sends a change only if the selection differs from that country, then closes the
 * view. Both requests reuse the user number and OTP session key given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cysharp.Threading.Tasks;

public class CitizenshipChangeViewModel : ItemListViewModel<StatusItemView>
{
    public Loxodon.Framework.Commands.SimpleCommand ConfirmCommand;

    #region 초기화
    private readonly long _userNo;
    private readonly string _otpSessionKey;
    private readonly string _accountCountryCode;

    private StatusItemView _selectModel;

    /// <summary>
    /// Keeps at most one row marked: the previous row is cleared before the clicked one is set.
    /// Clicks from anything other than a StatusItemView are ignored.
    /// </summary>
    private void OnItemClicked(IClickableItem clickedItem)
    {
        var model = clickedItem as StatusItemView;
        if (model == null)
        {
            return;
        }

        if (null != _selectModel)
            _selectModel.IsSelect.Value = false;
        _selectModel = model;
        _selectModel.IsSelect.Value = true;
    }

    //아이템생성.
    sealed protected override StatusItemView CreateItemViewModel()
    {
        //아이템생성.
        var item = new StatusItemView(_container);
        // Every row sends its clicks here, so all rows share one selection.
        item.OnClickEvent.AddListener(OnItemClicked);

        return item;
    }

    /// <summary>
    /// Left empty; the rows come only from the single ApplyItemData call in FetchCountries.
    /// </summary>
    sealed protected override void LoadPageData(int OldCount, int NewCount)
    {
    }
    #endregion

    public CitizenshipChangeViewModel(
        Loxodon.Framework.Services.IServiceContainer container,
        long userNo,
        string otpSessionKey,
        string accountCountryCode) : base(container, -1L)
    {
        ConfirmCommand = new Loxodon.Framework.Commands.SimpleCommand(Confirm);

        _userNo = userNo;
        _otpSessionKey = otpSessionKey;
        _accountCountryCode = accountCountryCode;
    }

    private bool IsAccountCountry(StatusItemView item)
    {
        return item.Data.citizenship.Equals(_accountCountryCode);
    }

    //리스트 초기화
    private async UniTaskVoid FetchCountries()
    {
        var loadResult = await ApiClient.AccountApi.CitizenshipList.CitizenshipListAsync(_userNo, _otpSessionKey, true);

        if (false == loadResult.IsSucceeded)
        {
            Singleton2<PopupManager3>.Instance.ShowApiError((Int32)loadResult.ErrorType);
            return;
        }

        // A request can get through and still carry an error result code; a rejected code stops
        // here and leaves the list unfilled.
        if (false == ErrorPopups.TryHandleErrorCode(loadResult.Resp.result, loadResult.Resp.Code, "", null, ""))
        {
            return;
        }

        var list = new List<AccountInfo>();
        foreach (var item in loadResult.Resp.Entries)
        {
            // The account's own country gets order -1 so it sorts ahead of every status-based row.
            // Other rows with a blank status are dropped, and a status that TryParse cannot map
            // onto KycStatus counts as 0.
            if(item.citizenship.Equals(_accountCountryCode))
            {
                item.order = -1;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(item.status))
                {
                    continue;
                }

                KycStatus status;
                if (System.Enum.TryParse(item.status, out status))
                {
                    item.order = (int)status;
                }
                else
                {
                    item.order = 0;
                }
            }
            list.Add(item);
        }

        // Ties on order fall back to the country code, so two order-0 entries "FR" and "DE" come
        // out as DE, then FR.
        var result = list.OrderBy(x => x.order).ThenBy(x => x.citizenship).ToArray();
        this.ApplyItemData(result.Length, 0, result);

        //현재선택 국가부터 셋팅.
        _selectModel = Items.FirstOrDefault(IsAccountCountry);
        if(null != _selectModel)
            _selectModel.IsSelect.Value = true;

    }

    sealed protected override void OnStart()
    {
        base.OnStart();
        FetchCountries().Forget();
    }

    private async void Confirm()
    {
        // Nothing is sent when no row is selected or the selection is still the account's country;
        // the view just closes.
        if (null != _selectModel && false == _accountCountryCode.Equals(_selectModel.Data.citizenship))
        {
            var loadResult = await ApiClient.AccountApi.ChangeCitizenship.ChangeCitizenshipAsync(_userNo, _otpSessionKey, _selectModel.Data.citizenship, true);

            // On either kind of failure the method returns before CloseAndDispose, so the view
            // stays open for another try.
            if (false == loadResult.IsSucceeded)
            {
                Singleton2<PopupManager3>.Instance.ShowApiError((Int32)loadResult.ErrorType);
                return;
            }

            if (false == ErrorPopups.TryHandleErrorCode(loadResult.Resp.result, loadResult.Resp.Code, "", null, ""))
            {
                return;
            }

            // The local account and profile listeners are updated only after the server has
            // accepted the change.
            Singleton2<UserAccount>.Instance.SetCountryCode(_selectModel.Data.citizenship);
            EventRouter.Dispatch(SignalNames.UpdateMyProfile, null);

            //국가코드가 변경되었습니다.

            Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_citizenship_change_complete"), MessageBoxKind.Confirm, -1L);
        }

        CloseAndDispose();
    }
}
