/*
 * Runs a connect-then-ping test across four ConnectionTester entries, two domains each for
 * VendorCode.Live and VendorCode.Check2. RunLoopAsync resets every tester, then sends a Connect
 * request that bundles one unit from each tester. It sends Ping only when the Connect flags are
 * positive, and resets everything again at the end. OnlineRequestAsync builds each request through
 * a RumEventReporter. If any tester returns no unit, nothing is executed and the caller gets 0.
 */
using Cysharp.Threading.Tasks;
using System;
using UnityEngine;

public class SocketConnector
{
    private ConnectionTester[] _socketClients = new ConnectionTester[]
    {
        new ConnectionTester(VendorCode.Live, DomainType.first_domain, "games.primary.example"),
        new ConnectionTester(VendorCode.Live, DomainType.second_domain, "games.secondary.example"),
        new ConnectionTester(VendorCode.Check2, DomainType.first_domain, "games-check.primary.example"),
        new ConnectionTester(VendorCode.Check2, DomainType.second_domain, "games-check.secondary.example")
    };
    private bool _onRunning;

    public void ShutdownClients()
    {
        foreach (var client in _socketClients)
            client.CheckTimeouts();
    }

    public void ConfigureAll(int login, int queue, int lobby, bool forcedConcurrentLogin, int flags)
    {
        foreach (var client in _socketClients)
        {
            // Check2 testers get a fixed 7000 in place of the login value; the other arguments are
            // shared.
            if (client.EndPoint == VendorCode.Live)
                client.Initialize(login, queue, lobby, forcedConcurrentLogin, flags);
            else if (client.EndPoint == VendorCode.Check2)
                client.Initialize(7000, queue, lobby, forcedConcurrentLogin, flags);
        }
    }

    public void StopAll()
    {
        foreach (var client in _socketClients)
            client.Disconnect();
    }

    public void StopAllAgain()
    {
        foreach (var client in _socketClients)
            client.Disconnect();
    }

    /// <summary>
    /// Testers are reset one at a time, and each must report disconnected before the next is
    /// touched; WaitUntil is given no timeout.
    /// </summary>
    private async UniTask CancelAll()
    {
        foreach (var client in _socketClients)
        {
            client.DisconnectAndResetTests();

            await UniTask.WaitUntil(client.IsDisconnected);
        }
    }

    public void StartAll()
    {
        foreach (var client in _socketClients)
            client.TryPumpPacketsLater();
    }

    private async UniTask<int> PingAsync()
    {
        var request = await OnlineRequestAsync(SocketCommand.Ping);
        // A null request means some tester produced no unit, which is reported to the caller as
        // flags 0.
        if (request == null)
        {
            return 0;
        }

        request.ReportTestResult();
        return request.Flags;
    }

    private async UniTask<int> ConnectRequestAsync()
    {
        var request = await OnlineRequestAsync(SocketCommand.Connect);
        if (request == null)
        {
            return 0;
        }

        request.ReportTestResult();
        return request.Flags;
    }
    public async UniTask RunLoopAsync()
    {
        // Guards against overlapping runs; the flag is cleared when the run ends, also by an
        // exception, so a failed run does not block later runs.
        if (_onRunning) return;
        _onRunning = true;

        try
        {
            await CancelAll();

            // Ping runs only when Connect returns positive flags; the Ping result itself is
            // discarded.
            var flags = await ConnectRequestAsync();
            if (flags > 0)
            {
                await PingAsync();
            }

            // The second reset leaves every tester disconnected whether or not Ping ran.
            await CancelAll();
        }
        finally
        {
            _onRunning = false;
        }
    }

    private async UniTask<RumEventReporter> OnlineRequestAsync(SocketCommand mode)
    {
        var request = new RumEventReporter(mode);
        foreach (var client in _socketClients)
        {
            // An early null return abandons the request, but testers earlier in the array have
            // already run their tests.
            var pingClient = client.RunTestsAndGetUnitFor(mode);
            if (pingClient == null)
            {
                return null;
            }

            request.AddUnit(client.EndPoint, client.DomainType, pingClient);
        }

        await request.ExecuteAsync();

        return request;
    }
}
