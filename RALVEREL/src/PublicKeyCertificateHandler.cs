/*
 * Checks a server's TLS certificate during a UnityWebRequest by comparing its public key, as the
 * hex string GetPublicKeyString returns, with the key from ApiClient.Domains. A mismatch sends an
 * error log through the Rum log path and rejects the connection.
 */
using System.Security.Cryptography.X509Certificates;
using UnityEngine.Networking;
using RALVEREL;
using RALVEREL.Rum;

// SSL 인증서 검증 관련 스크립트
public class PublicKeyCertificateHandler : CertificateHandler
{
    public static bool AlwaysPass = false; //디버깅시 사용

    protected override bool ValidateCertificate(byte[] certificateData)
    {

        if (AlwaysPass)
        {
            return true;
        }

        X509Certificate2 cert = new X509Certificate2(certificateData);

        var pk = cert.GetPublicKeyString();
        // The comparison is exact and case-sensitive, so the configured key must be in the same
        // hex form.
        if (!string.IsNullOrWhiteSpace(pk) && pk.Equals(PUB_KEY))
        {
            return true;
        }
        ProjectExtensions.SendRumLog(RumLogData.CreateEctLog(Diagnostics2.LogLevel.Error, Diagnostics2.ReservedKind.None, StepStatus.None)
                                               .AddText("Type", "ValidateCertificate")
                                               .AddText("Message", $"pk:{pk} IssuerName:{cert.Issuer} {cert.Subject}"), false);

        return false;
    }

    protected virtual string PUB_KEY => ApiClient.Domains.PublicKey;
}
