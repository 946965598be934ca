/*
 * Builds an ordered list of login step providers from the connection state and a process-wide
 * flag, then runs each provider's handler in turn against one RequestMessage and returns that
 * message. Every public method waits for NetworkHub to stop being paused and picks the connection
 * steps. It then appends version certification and the login request and runs the steps in
 * sequence, stopping early when the message is marked done. All of these methods read and set the
 * static _checkLsInfo flag. The first disconnected login through any of them therefore changes
 * which connection steps every later disconnected login uses. Exceptions from any step become a
 * rejection on the returned message instead of reaching the caller.
 */
using System;
using System.Collections.Generic;
using Cysharp.Threading.Tasks;

/// <summary>
/// Runs the login steps in a fixed order against one shared RequestMessage; every public method in
/// this class builds and runs the same step list.
/// </summary>
public class LoginService
{
    /// <summary>
    /// Static, so it is shared by every LoginService instance and stays set for the rest of the
    /// process once any login has started while disconnected.
    /// </summary>
    private static bool _checkLsInfo;
    /// <summary>
    /// Returns the shared RequestMessage; a step that fails or finishes early marks it done, and
    /// the remaining steps are skipped.
    /// </summary>
    public async UniTask<RequestMessage> StartLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        // Polls every 100 ms until the hub is no longer paused; there is no timeout, so a hub that
        // stays paused keeps this call waiting indefinitely.
        while (NetworkHub.IsPaused())
        {
            // The connection check that follows runs only after this loop exits, so the step list
            // reflects the connection state at the moment the pause clears, not when the method
            // was entered.
            await UniTask.Delay(100);
        }

        // Order matters: server info, then connect, then the LS connect, then version
        // certification, then the login request itself.
        var lstProcess = new List<IHandlerProvider>();
        // The connection steps are added only when no connection exists; an already-connected
        // client goes straight to version certification and login.
        if (!NetworkHub.IsConnected())
        {
            // From the second disconnected attempt on, server info is requested again before
            // connecting with ConnectStep(false).
            if (_checkLsInfo)
            {
                // Worked case: a second login made while disconnected builds five providers in
                // this order: LsInfoRequest, ConnectStep(false), LsConnect, VersionCertify,
                // LoginRequest.
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                // Reached only while the flag is still false; when the address is already loaded,
                // no connect provider is added at all and a first disconnected attempt runs three
                // steps: LsConnect, VersionCertify, LoginRequest.
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            // Set before any step runs, so even a first attempt that fails still makes later
            // attempts take the server-info branch.
            _checkLsInfo = true;
            // Added on every disconnected call whichever branch ran above, so it always comes
            // after any connect provider and before version certification.
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        // Appended on every call, so the list is never empty; with the hub connected it holds
        // exactly this provider and the login request.
        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        // The caller's arguments reach only this last provider; every earlier provider is built
        // without them.
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        // One new message per call, passed to every handler in turn, so a later step works on the
        // same instance an earlier step wrote to.
        var res = new RequestMessage();
        // Still None if the failure happens before any handler's Type is read, and the rejection
        // is then tagged with None.
        var loginType = LoginStep.None;

        try
        {
            // Each provider builds a fresh handler, so the list can be iterated once without
            // sharing handler state between steps.
            foreach (var provider in lstProcess)
            {
                // Checked before each step, so a step that marks the message done stops the chain;
                // the last step's result is never checked here and is returned below.
                if (res.IsDone)
                {
                    // Returning here bypasses the catch, so a step that ends the chain by marking
                    // the message done gets no extra rejection added.
                    return res;
                }

                // The handler is disposed at the end of each iteration, including when HandleAsync
                // throws.
                using var loc = provider.CreateHandler();
                // Records the current step so an exception can be reported against the step that
                // was running.
                loginType = loc.Type;
                // Logged before the step runs, so the log names the last step started even when
                // HandleAsync never completes.
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                // Steps run strictly one after another: the next provider's handler is not created
                // until this await finishes.
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            // Any exception from creating or running a step becomes an error on the message tagged
            // with that step; if CreateHandler throws first, the step from the previous iteration
            // (or None) is reported.
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        // This path never throws; callers read success or failure from the returned message,
        // including a failure the login step recorded itself.
        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> PerformLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            // Same static flag as every sibling method, so an earlier disconnected call to
            // StartLoginAsync makes this call take the server-info branch.
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            // Setting it here affects the next disconnected call to any of the login methods, not
            // only to PerformLoginAsync.
            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> ExecuteLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        // Trace with the hub connected: this block is skipped, the flag is left as it was and the
        // list holds two providers.
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        // Traced from a connected start, this goes from None to the certification handler's Type
        // and then to the login handler's Type as the loop advances.
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                // A handler that neither throws nor marks the message done lets the loop continue
                // to the next provider.
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> RunLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                // Trace with the flag set and the address loaded: this branch still runs, because
                // the Loaded check below is reached only while the flag is false.
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> BeginLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                // Trace, first disconnected call with the address not loaded: four providers,
                // ConnectStep(true), LsConnect, VersionCertify, LoginRequest.
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    // A step that sets IsDone prevents the handler of every later provider from
                    // being created at all.
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> SubmitLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            // Trace, first disconnected call with the address loaded: no ConnectStep precedes
            // this, and the list is LsConnect, VersionCertify, LoginRequest.
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        // Created after the list is finished, so building the list never touches the message.
        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> RequestLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                // If VersionCertify throws here, loginType already holds its Type, so the
                // rejection names that step and the login request handler is never created.
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> ProcessLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    // If the LsConnect step marks the message done, this returns before the
                    // VersionCertify handler is created, leaving the message as that step left it.
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> AttemptLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                // LsInfoRequest comes first in the list, so ConnectStep(false) runs only after the
                // info step finished without ending the chain.
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        // Reached after LoginRequest's handler was disposed, since the using scope ends with each
        // loop iteration.
        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> DispatchLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        // A new list on every call; nothing about the chosen steps is kept between calls except
        // the static flag.
        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            // Set even when neither branch above added a provider, as on a first attempt with the
            // address already loaded.
            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> InvokeLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        // Each pending call polls on its own, so several calls can wait at once and each builds
        // its own list once the pause clears.
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> ConductLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            // The error code is always ErrorCode3.Exception and the text empty; the caught
            // exception object is handed to Reject as the only detail.
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        return res;
    }

    /// <summary>
    /// Same step sequence and error handling as StartLoginAsync.
    /// </summary>
    public async UniTask<RequestMessage> CommenceLoginAsync(LoginKind loginKind, LoginProvider2 account, string id, string accessToken, bool terminatePreConnection)
    {
        while (NetworkHub.IsPaused())
        {
            await UniTask.Delay(100);
        }

        var lstProcess = new List<IHandlerProvider>();
        if (!NetworkHub.IsConnected())
        {
            if (_checkLsInfo)
            {
                lstProcess.Add(new LsInfoRequest.RequestFactory());
                lstProcess.Add(new ConnectionSteps.ConnectStep(false));
            }
            else if (!AppEnvironment.ServerAddress.Loaded)
            {
                lstProcess.Add(new ConnectionSteps.ConnectStep(true));
            }

            _checkLsInfo = true;
            lstProcess.Add(new LsConnectCommand.LsConnectFactory());
        }

        lstProcess.Add(new VersionCertifyCommand.VersionCertifyCommandFactory());
        lstProcess.Add(new LoginRequest.LoginRequestCloner(loginKind, account, id, accessToken, terminatePreConnection));

        var res = new RequestMessage();
        var loginType = LoginStep.None;

        try
        {
            // Iterates the list in insertion order, which keeps the connection steps ahead of
            // certification and login.
            foreach (var provider in lstProcess)
            {
                if (res.IsDone)
                {
                    return res;
                }

                using var loc = provider.CreateHandler();
                loginType = loc.Type;
                Logger.LogLine("Login", "{0}", loc.Type.ToString());
                await loc.HandleAsync(res);
            }
        }
        catch (Exception ex)
        {
            return res.Reject(loginType, ErrorCode3.Exception, string.Empty, ex);
        }

        // Reached only when no step set IsDone before its turn and nothing threw.
        return res;
    }
}
