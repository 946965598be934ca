/*
 * Backs a panel listing a user's nickname history. The constructor subscribes to a history
 * response under the panel's GCKey before sending the request for the user number, so the handler
 * is in place before the reply can arrive. Each reply rebuilds Items as NicknameItem rows.
 * Clicking a row copies its nickname to the clipboard and raises NotiCopyRequest. Expanding does
 * nothing while Items is empty, and the dim command only raises ShrinkRequest.
 */
using System.Collections.Generic;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;
using UnityEngine.Events;

public class NicknameListPanel : PanelViewModel
{
    /// <summary>
    /// One row of the list; its ClickCommand passes the row itself to onClickEvent, which the
    /// parent panel wires to copying.
    /// </summary>
    public class NicknameItem : PanelViewModel
    {
        public readonly ObsProperty<string> NickName              = new ObsProperty<string>(string.Empty);
        public readonly ObsProperty<Color>  NickNameColor         = new ObsProperty<Color>(Color.white);
        public readonly ObsProperty<string> Date                  = new ObsProperty<string>(string.Empty);
        public readonly UnityEvent<NicknameItem> onClickEvent = new UnityEvent<NicknameItem>();
        public readonly  SimpleCommand  ClickCommand;
        public readonly  ObsProperty<bool>   IsLast = new ObsProperty<bool>();

        public NicknameItem(
            string nickname, 
            string date,
            IServiceContainer container,
            long gcKey) : base(container, gcKey)
        {
            NickName.Value = nickname;
            Date.Value     = date;
            ClickCommand   = new SimpleCommand(() =>
            {
                onClickEvent?.Invoke(this);
            });
        }
        
        /// <summary>
        /// Gives the row at index 0 a different color from all others and flags the row at count -
        /// 1 as last; with count 3, index 0 is highlighted and index 2 has IsLast true.
        /// </summary>
        public void ApplyHighlightStyle(int index, int count)
        {
            NickNameColor.Value = index == 0 ? NumberFormatting.ParseHexColor("#01FA8E", "#000000FF") : NumberFormatting.ParseHexColor("#EAEAEA", "#000000FF");
            IsLast.Value        = index == count - 1;
        }
    }
    
    
    /// <summary>
    /// Payload for ExpandRequest: the current row count and the Transform passed to the expand
    /// command.
    /// </summary>
    public class ExpandArgs
    {
        public readonly int ItemCount;
        public readonly Transform TraceTarget;

        public ExpandArgs(int itemCount, Transform traceTarget)
        {
            ItemCount   = itemCount;
            TraceTarget = traceTarget;
        }
    }

    private readonly long _userNo;
    private readonly string _nickname;
    public readonly ObservableList<NicknameItem> Items = new ObservableList<NicknameItem>();
    public readonly SimpleCommand<Transform> ClickExpandCommand;
    public readonly SimpleCommand          ClickDimCommand;

    public readonly InteractionRequest<ExpandArgs> ExpandRequest;
    public readonly InteractionRequest ShrinkRequest;
    public readonly InteractionRequest NotiCopyRequest;
    

    public NicknameListPanel(string nickname, long userNo, IServiceContainer container, long gcKey) : base(container, gcKey)
    {
        _userNo  = userNo;
        _nickname = nickname;
        ExpandRequest = new InteractionRequest<ExpandArgs>(this);
        ShrinkRequest = new InteractionRequest(this);
        
        NotiCopyRequest   = new InteractionRequest(this);
        ClickExpandCommand = new SimpleCommand<Transform>(OnClickExpand);
        ClickDimCommand    = new SimpleCommand(() =>
        {
            ShrinkRequest?.Raise();
        });
        
        _socketSubscriber.SubscribeGcWithKey<ClubPackets2.P_Profile_SmartHud_Nickname_HST_RES>(GCKey, OnNicknameHistoryReceived);
        NetworkHub.Sender.GetProfileSmartHudNicknameHst(GCKey, _userNo);
    }


    /// <summary>
    /// Puts the row's nickname on the system clipboard before notifying the view.
    /// </summary>
    private void CopyNickname(NicknameItem item)
    {
        GUIUtility.systemCopyBuffer = item.NickName.Value;
        NotiCopyRequest?.Raise();
    }

    
    private void OnNicknameHistoryReceived(ClubPackets2.P_Profile_SmartHud_Nickname_HST_RES response)
    {
        // Rows are built in a temporary list and added with one AddRange after clearing, so Items
        // goes from empty straight to the full set.
        Items.Clear();
        List<NicknameItem> tmpList = new List<NicknameItem>();

        int expandCount = response.datas.Count;
        // An empty history still yields one row: the current nickname with an empty date, styled
        // as both first and last.
        if (expandCount == 0)
        {
            NicknameItem itemInfo_2 = new NicknameItem(_nickname, string.Empty, _container, GCKey);
            itemInfo_2.ApplyHighlightStyle(0, 1);
            itemInfo_2.onClickEvent.AddListener(CopyNickname);
            tmpList.Add(itemInfo_2);
        }
        else
        {
            for (int i = 0; i < expandCount; i++)
            {
                // Rows keep the response order; change_dt is read as Unix time, turned into a
                // local date and then into a short month-day-year string.
                NicknameItem itemInfo = new NicknameItem(
                    response.datas[i].nickname,
                    TimeHelpers.ToShortMonthDateYear(TimeHelpers.UnixToLocalDate(response.datas[i].change_dt, false)),
                    _container, GCKey);
                itemInfo.ApplyHighlightStyle(i, expandCount);
                itemInfo.onClickEvent.AddListener(CopyNickname);
                tmpList.Add(itemInfo);
            }
        }
        Items.AddRange(tmpList);   
    }    

    private void OnClickExpand(Transform traceTarget)
    {
        // Before any history reply arrives, or when there is nothing to show, the expand click is
        // ignored.
        if (Items.Count == 0)
        {
            return;
        }
        ExpandRequest?.Raise(new ExpandArgs(Items.Count, traceTarget));
    }
}
