/*
 * Opens a login-server connection through the networker and waits for the Connected or
 * Disconnected callback to settle the result. The five public connect methods share one body:
 * create, reset the pending result, call ls_connect, update the stored failure count, then fail at
 * once or await the callback. Failures are counted per host and SSL choice, and repeated failures
 * for the same key swap the IPv4-first preference.
 */
using UnityEngine;
using System;
using tortenia;
using Cysharp.Threading.Tasks;

public class LoginServerConnector : NetworkRequestBase
{
    /// <summary>
    /// Stored failure count at which the IPv4-first preference is toggled; with 1, a single
    /// recorded failure is enough.
    /// </summary>
    private const int CheckFailedCnt = 1;
    private DateTime _connectingTimeStart;

    void OnConnected()
    {
        // Completes the pending result awaited by WaitAsync with true.
        _asyncResult.Complete(true);
    }

    public async UniTask<ConnectResult> ConnectAsync(ConnectResult result, string ip, int port, bool useSsl)
    {
        try
        {
            _net.ls_create(ip, port, useSsl);
            // Reset comes before ls_connect so a callback raised by this attempt completes a fresh
            // result rather than one left from an earlier attempt.
            _asyncResult.Reset();
            var connectResult = _net.ls_connect();
            // Besides no_error, the code -1002 is also treated as a connection in progress; any
            // other code fails immediately without awaiting.
            bool isConnecting = (connectResult == _e_error.no_error) || (-1002 == (int)connectResult);
            // The key joins the ip, an underscore and the bool's text, e.g. ip "ls" with SSL on
            // gives "ls_True". This runs after ls_connect, so any IP family swap happens after
            // this attempt's connect call.
            var failCnt = UpdateConnectFailedCount(ip + "_" + useSsl);
            if (isConnecting == false)
            {
                // Only these immediate failures raise the stored count in this class.
                PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", failCnt + 1);
                return result.Fail(OperationResult.HasError);
            }
            return await _asyncResult.WaitAsync(result);
        }
        catch (Exception e)
        {
            // Any exception from the networker calls becomes a failed result carrying that
            // exception.
            return result.Fail(OperationResult.Exception, string.Empty, e);
        }
    }

    private int UpdateConnectFailedCount(string connectKey)
    {
        int failCnt = 0;
        // The stored flag defaults to 1, so IPv4-first is assumed until a swap writes 0.
        bool useIpv4 = (1 == PrefsStore.GetInt("PP_LS_CONNECT_IPV4", 1));
        var prevConncetKey = StringPreference.GetString("PP_LS_CONNECT_KEY", "");
        // A different host or SSL choice restarts counting at zero instead of carrying failures
        // over.
        if (connectKey != prevConncetKey)
        {
            PrefsStore.SetString("PP_LS_CONNECT_KEY", connectKey);
            PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", 0);
        }
        else
        {
            failCnt = PrefsStore.GetInt("PP_LS_CONNECT_FAILED_CNT", 0);
        }

        // Trace: the first failure for a key stores 1; the next call for that key reads 1, meets
        // CheckFailedCnt, flips the preference, resets the count to 0 and tells the networker.
        if (CheckFailedCnt <= failCnt)
        {
            useIpv4 = !useIpv4;
            PrefsStore.SetInt("PP_LS_CONNECT_IPV4", useIpv4 ? 1 : 0);
            PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", 0);
            _net.ls_set_use_ip4_first(useIpv4);
            failCnt = 0;
        }

        return failCnt;
    }

    public async UniTask<ConnectResult> ConnectPrimaryAsync(ConnectResult result, string ip, int port, bool useSsl)
    {
        try
        {
            _net.ls_create(ip, port, useSsl);
            _asyncResult.Reset();
            var connectResult = _net.ls_connect();
            bool isConnecting = (connectResult == _e_error.no_error) || (-1002 == (int)connectResult);
            var failCnt = UpdateConnectFailedCount(ip + "_" + useSsl);
            if (isConnecting == false)
            {
                PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", failCnt + 1);
                return result.Fail(OperationResult.HasError);
            }
            return await _asyncResult.WaitAsync(result);
        }
        catch (Exception e)
        {
            return result.Fail(OperationResult.Exception, string.Empty, e);
        }
    }

    public async UniTask<ConnectResult> ConnectSecureAsync(ConnectResult result, string ip, int port, bool useSsl)
    {
        try
        {
            _net.ls_create(ip, port, useSsl);
            _asyncResult.Reset();
            var connectResult = _net.ls_connect();
            bool isConnecting = (connectResult == _e_error.no_error) || (-1002 == (int)connectResult);
            var failCnt = UpdateConnectFailedCount(ip + "_" + useSsl);
            if (isConnecting == false)
            {
                PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", failCnt + 1);
                return result.Fail(OperationResult.HasError);
            }
            return await _asyncResult.WaitAsync(result);
        }
        catch (Exception e)
        {
            return result.Fail(OperationResult.Exception, string.Empty, e);
        }
    }

    public async UniTask<ConnectResult> ConnectWithRetryAsync(ConnectResult result, string ip, int port, bool useSsl)
    {
        try
        {
            _net.ls_create(ip, port, useSsl);
            _asyncResult.Reset();
            var connectResult = _net.ls_connect();
            bool isConnecting = (connectResult == _e_error.no_error) || (-1002 == (int)connectResult);
            var failCnt = UpdateConnectFailedCount(ip + "_" + useSsl);
            if (isConnecting == false)
            {
                PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", failCnt + 1);
                return result.Fail(OperationResult.HasError);
            }
            return await _asyncResult.WaitAsync(result);
        }
        catch (Exception e)
        {
            return result.Fail(OperationResult.Exception, string.Empty, e);
        }
    }

    public async UniTask<ConnectResult> ConnectLegacyAsync(ConnectResult result, string ip, int port, bool useSsl)
    {
        try
        {
            _net.ls_create(ip, port, useSsl);
            _asyncResult.Reset();
            var connectResult = _net.ls_connect();
            bool isConnecting = (connectResult == _e_error.no_error) || (-1002 == (int)connectResult);
            var failCnt = UpdateConnectFailedCount(ip + "_" + useSsl);
            if (isConnecting == false)
            {
                PrefsStore.SetInt("PP_LS_CONNECT_FAILED_CNT", failCnt + 1);
                return result.Fail(OperationResult.HasError);
            }
            return await _asyncResult.WaitAsync(result);
        }
        catch (Exception e)
        {
            return result.Fail(OperationResult.Exception, string.Empty, e);
        }
    }

    public LoginServerConnector(Networker networker, NetworkCallbacks eventHandler) : base(networker, eventHandler)
    {
        // These subscriptions are paired with the removals in ReleaseResources.
        _eventHandler.Connected += OnConnected;
        _eventHandler.Disconnected += OnDisconnected;
    }

    protected override void ReleaseResources()
    {
        _eventHandler.Connected -= OnConnected;
        _eventHandler.Disconnected -= OnDisconnected;
    }

    private void OnDisconnected(_e_error error, string message)
    {
        // A disconnect during the wait completes it with false.
        _asyncResult.Complete(false);
    }
}
