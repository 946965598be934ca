/*
 * Login step that tries NetworkHub.ConnectAsync up to four times, waiting 100 ms after each
 * failure. It passes the message on at the first success and rejects it with a connection-failure
 * code if all four attempts fail.
 */
using System;
using Cysharp.Threading.Tasks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LsConnectCommand : RequestHandlerBase
{
    public class LsConnectFactory : IHandlerProvider
    {
        public IRequestHandler2 CreateHandler() {
            return new LsConnectCommand();
        }
    }

    public override LoginStep Type => LoginStep.LsConnect;

    public override async UniTask<RequestMessage> HandleAsync( RequestMessage result ) {
        // A message that is already finished passes through without any connection attempt.
        if ( result.IsDone ) {
            return result;
        }

        // リトライチェック(最大４回)

        for ( var i = 0; i < 4; i++ ) {
            // LS接続確認
            var ret = await NetworkHub.ConnectAsync();

            if ( ret ) {
                // OK
                return result;
            }

            // 0.1秒待機して再度チェック
            await UniTask.Delay( 100 );
        }

        // Reached after four failures. The 100 ms wait also follows the last attempt, so failing
        // takes at least 400 ms of waiting.
        return result.Reject( Type, ErrorCode3.Ls_ConnectionFailed );
    }
}
