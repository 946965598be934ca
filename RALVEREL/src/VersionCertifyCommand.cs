/*
 * Login step handler for version certification. It sends a version certify request stamped with
 * the current UTC ticks and waits for the response. On success it registers each login-server
 * entry the response lists with the domain table. The nested factory returns a fresh
 * VersionCertifyCommand from each of its methods.
 */
using System;
using Cysharp.Threading.Tasks;
using Loxodon.Framework.Asynchronous;

public class VersionCertifyCommand : AsyncNetworkRequest
{
    public class VersionCertifyCommandFactory : IHandlerProvider
    {
        public IRequestHandler2 CreateCertifyStepOne() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepTwo() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateHandler() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepFour() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepFive() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepSix() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepSeven() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepEight() { return new VersionCertifyCommand(); }
        public IRequestHandler2 CreateCertifyStepNine() { return new VersionCertifyCommand(); }
    }

    public override LoginStep Type { get { return LoginStep.LsCertifyVersion; } }

    public override async UniTask<RequestMessage> HandleAsync(RequestMessage packet)
    {
        // A packet already finished by an earlier step passes through untouched.
        if (packet.IsDone) return packet;

        if (!NetworkHub.IsConnected())
        {
            return packet.Reject(Type, ErrorCode3.Ls_Disconnected, "", null);
        }

        var asyncResult = new AsyncResult<ProfileMessages.P_Version_Certify_RES>();

        // The response subscription opens before the request is sent and is disposed when the
        // block ends.
        using (new MessageSubscriber(NetworkHub.Messenger).Subscribe<ProfileMessages.P_Version_Certify_RES>((pk) => { asyncResult.SetResult(pk); }))
        {
            NetworkHub.Sender.CertifyVersion(System.DateTime.UtcNow.Ticks);
            var res = await SendRequestAsync<ProfileMessages.P_Version_Certify_RES>(packet);
            // The packet may have been finished elsewhere during the await, and then the response
            // is ignored.
            if (packet.IsDone) return packet;

            if (res.err_cd != ErrorCode2.no_error)
            {
                // A server error code becomes a rejection that carries the code's name as text.
                return packet.Reject(Type, ErrorCode3.Ls_ErrorOnVersionCertify, res.err_cd.ToString(), null);
            }

            for (int i = 0, cnt = res.new_ls_data.Count; i < cnt; ++i)
            {
                // Each entry supplies primary and secondary server, port and DNS flag; an empty
                // list connects nothing.
                NetworkHub.Domains.ConnectWithDomains(res.new_ls_data[i].server, res.new_ls_data[i].server_2nd, res.new_ls_data[i].port, res.new_ls_data[i].is_dns);
            }
        }

        return packet;
    }
}
