/*
 * Login step that loads the login server info through MembershipService and turns the result into
 * the request message via ResolveApiResult, with a nested factory that builds the handler. A
 * request already marked done passes through untouched.
 */
using Cysharp.Threading.Tasks;

public class LsInfoRequest : ApiRequestHandlerBase
{
	public override LoginStep Type => LoginStep.ApiLsInfo;

	public override async UniTask<RequestMessage> HandleAsync(RequestMessage request)
	{
		if (request.IsDone)
		{
			return request;
		}

		var t_ResultInfo = request;
		var t_Result = await Singleton2<MembershipService>.Instance.LoadLoginServer();

		return ResolveApiResult(t_ResultInfo, t_Result);
	}

	public class RequestFactory : IHandlerProvider
	{
		public IRequestHandler2 CreateHandler()
		{
			return new LsInfoRequest();
		}
	}
}
