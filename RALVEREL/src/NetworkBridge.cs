/*
 * A static front for a single ITableLifecycle chosen by Initialize: an EditorBridge in the main
 * process, a DeviceBridge in the game process, or none otherwise. Each public method forwards to
 * one bridge member whose name often differs from its own, such as Cancel calling StartRound and
 * Refresh calling ExitTableAsync.
 */
using Cysharp.Threading.Tasks;
using UnityEngine;


public static class NetworkBridge
{
    /// <summary>
    /// Schedule, Cancel, ConnectAsync, ReconnectAsync and Refresh dereference this directly, so
    /// Initialize must have set it first; IsConnected, Disconnect and Close tolerate a null bridge.
    /// </summary>
    private static ITableLifecycle _bridge;

    public static void Schedule(long station)
    {
        _bridge.SetTableId(station);
    }

    public static void Initialize()
    {
        if (AppEnvironment.IsMainProcess())
        {
            _bridge = ServiceContainerExtensions.GetOrCreate<EditorBridge>(ContextHelper.GetServiceContainer());
        }
        else if (AppEnvironment.IsGameProcess())
        {
            _bridge = ServiceContainerExtensions.GetOrCreate<DeviceBridge>(ContextHelper.GetServiceContainer());
        }
    }

    public static void Cancel()
    {
        _bridge.StartRound();
    }

    public static UniTask ConnectAsync()
    {
        return _bridge.WaitForReconnectAsync();
    }

    public static bool IsConnected() => _bridge?.IsConnected() ?? false;

    public static void Disconnect()
    {
        _bridge?.EndRound();
    }

    public static UniTask ReconnectAsync()
    {
        return _bridge.LoadTableAsync();
    }

    public static void Close()
    {
        _bridge?.Disconnect();
    }

    public static UniTask Refresh()
    {
        return _bridge.ExitTableAsync();
    }

    /// <summary>
    /// This succeeds only when the chosen bridge also implements ITableClient; with no bridge the
    /// type test fails and the result is false.
    /// </summary>
    public static bool TryGetSocket(out ITableClient tableClient)
    {
        if (_bridge is ITableClient client)
        {
            tableClient = client;
            return true;
        }

        tableClient = null;
        return false;
    }
    
    public static bool TryGetRelay(out INetworkClient networkClient)
    {
        if (_bridge is INetworkClient client)
        {
            networkClient = client;
            return true;
        }

        networkClient = null;
        return false;
    }
}
