/*
 * Serves as a base for API request handlers. ResolveApiResult rejects the request message when the
 * call itself failed or when the response result code is nonzero, and otherwise returns the
 * message unchanged.
 */
using System;

public abstract class ApiRequestHandlerBase : RequestHandlerBase
{
    protected ApiRequestHandlerBase() { }

    protected RequestMessage ResolveApiResult<T>(RequestMessage result, ApiClient.ApiResult<T> res) where T : ApiClient.ApiResponse2
    {
        if(!res.IsSucceeded)
        {
            return result.Reject(Type, ErrorCode3.Api_FailedRequest, res.Error);
        }

        if (res.Resp.result != 0)
        {
            return result.Reject(Type, ErrorCode3.Api_ResultHasError, res.Resp.result.ToString());
        }
        return result;
    }
}
