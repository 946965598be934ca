using System;

public interface INetworkClient : IRoomEvents, ITableLifecycle
{
    void SendRequest(int sessionId, int tableId, string token, long userId, TableTypeId tableType);
    TableCreateData GetSessionInfo();
    void SetSessionId(int sessionId);
    void Close();
    void SendRequest();
    void Flush();
    /// <summary>
    /// Only types deriving from tortenia.pk_encoder can be serialized; immediate defaults to
    /// false, so callers opt in to sending at once.
    /// </summary>
    bool Serialize<T>(T packet, bool immediate = false) where T : tortenia.pk_encoder;
    void Handle(KycPopupType popupType);
    void ShowMembership();
    void Start();
    void Stop();
}

/// <summary>
/// Extends IDisposable, so implementers also take part in using blocks and explicit disposal
/// alongside the kill sequence.
/// </summary>
public interface IConnectionKillable : IDisposable
{
    void PrepareKill();
    bool IsKillReady { get; }
    void Kill();
    void OnLoginResponse(ProfileMessages.P_CONN_Login_V2_RES response);
    void ReleaseKill();
    bool IsKillNotified { get; }
}

public interface IRequestHandler
{
    IAudioPlayer Handle(SharedUiHandles handles);
}
