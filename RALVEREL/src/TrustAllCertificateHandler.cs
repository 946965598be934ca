/*
 * Accepts a server certificate only when its raw bytes parse and an X509 chain can be built for
 * it, with revocation checking turned off. Empty data or a parse error returns false.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using UnityEngine.Networking;

public class TrustAllCertificateHandler : CertificateHandler
{
	protected override bool ValidateCertificate(byte[] certificateData)
	{
		if (certificateData == null || certificateData.Length == 0)
		{
			return false;
		}
		try
		{
			X509Certificate2 certificate = new X509Certificate2(certificateData);
			X509Chain chain = new X509Chain();
			chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
			return chain.Build(certificate);
		}
		catch (CryptographicException)
		{
			return false;
		}
	}
}
