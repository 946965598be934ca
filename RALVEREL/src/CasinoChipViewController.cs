/*
 * Keeps a request count in casinoChipViewReqCount and sends StartCasinoChipView or
 * EndCasinoChipView through NetworkHub.Sender, depending on that count and on the LoginManager
 * singleton's connection state. Every counter method has the same shape: test the count, send a
 * message only if the connection state matches, then set, raise or lower the count. The count
 * changes even when the state does not match and no message goes out. Some methods read the state
 * through CurState and others through GetLoginState(). The constructor builds Lobby and OpenEvent,
 * ReleaseResources forwards to OpenEvent only, and OnDisposed disposes both.
 */
using UnityEngine;
using DG.Tweening;

public class CasinoChipViewController : SocketViewModel
{
    public bool ShowSlotCasinoButton;
    /// <summary>
    /// Counter shared by all methods below, starting at 0; the only increments are in
    /// AcquireWhenDone, AcquireWhenDoneFirst, AcquireOnFailureKeepSlot and AcquireOnState6.
    /// </summary>
    private int casinoChipViewReqCount;
    public readonly CasinoLobbyManager Lobby;
    public readonly CasinoEvent OpenEvent;

    /// <summary>
    /// Acts only when the count is exactly 1: sends End if GetLoginState() reports Failed, then
    /// drops the count to 0 whatever the state; a count of 2 is left as 2.
    /// </summary>
    public void ReleaseLastRequestAfterFailure()
    {
        if (this.casinoChipViewReqCount == 1)
        {
            if (Singleton2<LoginManager>.Instance.GetLoginState() == ConnectionState.Failed)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// Any count of 1 or less, negatives included, is reset to 0; Start goes out only when CurState
    /// is None, and counts above 1 are untouched.
    /// </summary>
    public void ReleaseRequestWhenIdle()
    {
        if (this.casinoChipViewReqCount <= 1)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.None)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// Runs only at a count of 0, so the count is unchanged either way; the only effect is End when
    /// CurState is Processing.
    /// </summary>
    public void ReleaseEmptyWhenProcessing()
    {
        if (this.casinoChipViewReqCount == 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Processing)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// Count 0 or below: sends Start if CurState is Done and sets the count to 1; otherwise
    /// increments it, e.g. 1 becomes 2 with no message.
    /// </summary>
    public void AcquireWhenDone()
    {
        if (this.casinoChipViewReqCount <= 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Done)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
        else
        {
            this.casinoChipViewReqCount++;
        }
    }

    /// <summary>
    /// Lobby and OpenEvent receive the same messenger and container as the base; they are built
    /// here because both fields are readonly.
    /// </summary>
    public CasinoChipViewController(Loxodon.Framework.Messaging.IMessenger messenger, Loxodon.Framework.Services.IServiceContainer container) : base(messenger, container)
    {
        this.Lobby = new CasinoLobbyManager(messenger, container);
        this.OpenEvent = new CasinoEvent(messenger, container);
    }

    public override void ReleaseResources()
    {
        this.OpenEvent.ReleaseResources();
    }

    /// <summary>
    /// At a count of 1 this may send End when Processing, but the count stays 1.
    /// </summary>
    public void ReleaseSingleKeepingSlot()
    {
        if (this.casinoChipViewReqCount == 1)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Processing)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
    }

    public void ReleaseZeroOnState6()
    {
        if (this.casinoChipViewReqCount == 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Processing)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// At 0 it sends End if CurState is Done and moves the count to 1; a positive count is
    /// decremented, e.g. 3 to 2; a negative count is left alone.
    /// </summary>
    public void AcquireOnState7()
    {
        if (this.casinoChipViewReqCount == 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Done)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
        else if (this.casinoChipViewReqCount > 0)
        {
            this.casinoChipViewReqCount--;
        }
    }

    /// <summary>
    /// Count exactly 1: End is sent only if GetLoginState() is AwaitReconnect, and the count
    /// becomes 0 in either case.
    /// </summary>
    public void ReleaseLastAfterReconnect()
    {
        if (this.casinoChipViewReqCount == 1)
        {
            if (Singleton2<LoginManager>.Instance.GetLoginState() == ConnectionState.AwaitReconnect)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// A count of 0 or below is normalized to 0, so a negative count such as -2 becomes 0; Start
    /// goes out when CurState is Failed.
    /// </summary>
    public void AcquireOnFailure()
    {
        if (this.casinoChipViewReqCount <= 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Failed)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// Counts up to 1 become 1, with Start when CurState is Failed; higher counts are incremented,
    /// e.g. 4 to 5.
    /// </summary>
    public void AcquireOnFailureKeepSlot()
    {
        if (this.casinoChipViewReqCount <= 1)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Failed)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
        else
        {
            this.casinoChipViewReqCount++;
        }
    }

    /// <summary>
    /// Same as AcquireOnFailure, but the state checked is AwaitReconnect.
    /// </summary>
    public void AcquireAwaitReconnect()
    {
        if (this.casinoChipViewReqCount <= 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.AwaitReconnect)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// At 0 the count stays 0 and End is sent if Done; a positive count is decremented without any
    /// message.
    /// </summary>
    public void ReleaseEmptyOnState7()
    {
        if (this.casinoChipViewReqCount == 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Done)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
        else if (this.casinoChipViewReqCount > 0)
        {
            this.casinoChipViewReqCount--;
        }
    }

    /// <summary>
    /// Count 1 goes to 0 with End if CurState is Done; above 1 it is decremented silently, e.g. 3
    /// to 2; 0 and negatives are untouched.
    /// </summary>
    public void ReleaseLastWhenDone()
    {
        if (this.casinoChipViewReqCount == 1)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Done)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
        else if (this.casinoChipViewReqCount > 1)
        {
            this.casinoChipViewReqCount--;
        }
    }

    public void AcquireWhenDoneFirst()
    {
        if (this.casinoChipViewReqCount <= 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Done)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
        else
        {
            this.casinoChipViewReqCount++;
        }
    }

    /// <summary>
    /// The first branch leaves the count at 0 after a possible Start, so repeated calls from 0 keep
    /// taking this branch and can send Start each time.
    /// </summary>
    public void AcquireOnState6()
    {
        if (this.casinoChipViewReqCount <= 0)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Processing)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
        else
        {
            this.casinoChipViewReqCount++;
        }
    }

    /// <summary>
    /// Counts of 1 or below reset to 0; the message sent when Processing is Start.
    /// </summary>
    public void ReleaseOnProcessing()
    {
        if (this.casinoChipViewReqCount <= 1)
        {
            if (Singleton2<LoginManager>.Instance.CurState == ConnectionState.Processing)
            {
                NetworkHub.Sender.StartCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
    }

    /// <summary>
    /// Base disposal runs first, then Lobby, then OpenEvent.
    /// </summary>
    protected override void OnDisposed()
    {
        base.OnDisposed();
        this.Lobby.Dispose();
        this.OpenEvent.Dispose();
    }

    /// <summary>
    /// Only a count of 0 is handled: End is sent if GetLoginState() is Done, and the count becomes
    /// 1.
    /// </summary>
    public void AcquireEmptyOnState7Query()
    {
        if (this.casinoChipViewReqCount == 0)
        {
            if (Singleton2<LoginManager>.Instance.GetLoginState() == ConnectionState.Done)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 1;
        }
    }

    /// <summary>
    /// Count 1 becomes 0, sending End if GetLoginState() is None; larger counts are decremented,
    /// e.g. 5 to 4.
    /// </summary>
    public void ReleaseLastOnState5Query()
    {
        if (this.casinoChipViewReqCount == 1)
        {
            if (Singleton2<LoginManager>.Instance.GetLoginState() == ConnectionState.None)
            {
                NetworkHub.Sender.EndCasinoChipView();
            }

            this.casinoChipViewReqCount = 0;
        }
        else if (this.casinoChipViewReqCount > 0)
        {
            this.casinoChipViewReqCount--;
        }
    }
}
