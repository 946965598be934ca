/*
 * Waits for a response packet of type T from the network hub after a request is sent. A
 * subscriber, disposed when the method returns, stores any received packet in an AsyncResult. A
 * loop checks every 50 ms for disconnection or a 30-second deadline. On disconnect, timeout or a
 * null packet, the request is rejected with the matching error code and null is returned.
 */
using System;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Asynchronous;
using tortenia;

public abstract class AsyncNetworkRequest : RequestHandlerBase
{
    const int TimeoutSec = 30;

    protected async UniTask<T> SendRequestAsync<T>(RequestMessage result) where T : pk_encoder
    {
        //  get response return    
        var asyncResult = new AsyncResult<T>();

        //  응답을 기다릴 client return
        using (var response_listnier = new MessageSubscriber(NetworkHub.Messenger)
            .Subscribe<T>(pk => { asyncResult.SetResult(pk); }))
        {
            var timeout = DateTime.UtcNow.AddSeconds(TimeoutSec);
            
            while (asyncResult.IsDone == false)
            {
                if (NetworkHub.IsConnected() == false)
                {
                    result.Reject(Type, ErrorCode3.Ls_Disconnected, "", null);
                    return null;
                }
                
                if (timeout < DateTime.UtcNow)
                {
                    result.Reject(Type, ErrorCode3.Ls_Timeout, "", null);
                    return null;
                }

                // Because of the 50 ms poll, a disconnect or timeout is noticed up to about 50 ms
                // after it happens.
                await UniTask.Delay(50);
            }

            if (asyncResult.Result == null)
            {
                result.Reject(Type, ErrorCode3.Ls_EmptyPk, "", null);
                return null;
            }

            return asyncResult.Result;
        }
    }
}
