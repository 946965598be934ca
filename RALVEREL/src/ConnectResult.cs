/*
 * Records the outcome of one network operation, which can be settled only once. The first call to
 * Succeed or Fail sets IsDone and fills the result fields. Every later call to either method
 * returns the same object unchanged. Both return this, so a caller can settle a result and pass it
 * on in one expression.
 */
using System;
using Loxodon.Framework.Services;

/// <summary>
/// 通信結果
/// </summary>
public class ConnectResult
{
    /// <summary>通信終了フラグ</summary>
    public bool IsDone { get; private set; } = false;
    /// <summary>通信成功フラグ</summary>
    public bool Succeeded { get; private set; } = false;
    /// <summary>エラーコード</summary>
    public OperationResult ErrorCode { get; private set; }
    /// <summary>エラーメッセージ</summary>
    public string Message { get; private set; }
    /// <summary>例外情報</summary>
    public Exception Exception { get; private set; } = null;

    /// <summary>
    /// 結果情報を成功に設定する
    /// </summary>
    /// <returns></returns>
    public ConnectResult Succeed()
    {
        // Once settled, a later Succeed cannot overwrite an earlier Fail's code, message or
        // exception.
        if (IsDone)
        {
            return this;
        }

        IsDone = true;
        Succeeded = true;

        // On success only Message is reset; ErrorCode and Exception keep their defaults.
        Message = string.Empty;

        return this;
    }
    
    /// <summary>
    /// 結果情報を失敗に設定する
    /// </summary>
    /// <param name="errorCode">エラーコード</param>
    /// <param name="message">エラーメッセージ</param>
    /// <param name="exception">例外情報</param>
    /// <returns></returns>
    public ConnectResult Fail(OperationResult errorCode, string message = "", Exception exception = null)
    {
        // Fail(a) followed by Fail(b) leaves ErrorCode at a.
        if (IsDone)
        {
            return this;
        }

        IsDone = true;
        Succeeded = false;
        ErrorCode = errorCode;
        Message = message;
        Exception = exception;

        return this;
    }
}
