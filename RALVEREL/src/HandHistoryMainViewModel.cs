using System;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Messaging;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// 핸드히스토리 메인씬의 부모 뷰모델。
/// </summary>
public class HandHistoryMainViewModel : ClubCommandBase
{
    /// <summary>
    /// 서버에서 전송된 핸드 정보와 관련된 뷰모델。
    /// </summary>
    public readonly ScrollModel ScrollViewModel;

    /// <summary>
    /// Passes -1 to the base; the scroll model gets the same pool capacity and container.
    /// </summary>
    public HandHistoryMainViewModel(int poolCapacity, Loxodon.Framework.Services.IServiceContainer container) : base(poolCapacity, container, -1L)
    {
        ScrollViewModel = new ScrollModel(poolCapacity, container);
    }

    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        // The scroll model is disposed with the parent's subscriptions so it does not outlive this
        // view model.
        ScrollViewModel.Dispose();
    }
}
