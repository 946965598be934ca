/*
 * Pins TLS connections made through UnityWebRequest to a single public key. A server certificate
 * passes only when its public key string equals PUB_KEY, unless AlwaysPass is set. Rejected
 * certificates are reported through a RUM log.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.Security.Cryptography.X509Certificates;
public class PinnedCertificateHandler : CertificateHandler {
	public static bool AlwaysPass = false;
	protected override bool ValidateCertificate(byte[] certificateData) {
		if (AlwaysPass) {
			return true;
		}
		X509Certificate2 certificate = new X509Certificate2(certificateData);
		string pk = certificate.GetPublicKeyString();
		// An empty or whitespace key never matches. Subclasses can override PUB_KEY to pin a
		// different key.
		if (!string.IsNullOrWhiteSpace(pk) && pk.Equals(PUB_KEY)) {
			return true;
		}
		ProjectExtensions.SendRumLog(RALVEREL.Rum.RumLogData.CreateHttpRequestLog(FeatureGroups.FeatureFlag.None, FeatureGroups.RequestMethod.Cert, StepStatus.Failed).AddText("Type", "ValidateCertificate").AddText("Message", "pk:" + pk + " IssuerName:" + certificate.Issuer + " " + certificate.Subject), false);
		return false;
	}
	protected virtual string PUB_KEY => ApiClient.Domains.PublicKeyAkamai;
}
