using System;

/// <summary> Gets the IP address(es) based on IP address, host name or URL. </summary>
public class HostLookup {
    public string domain { get; set; } = "";

    public string host_name { get; set; } = "";

    public System.Collections.Generic.List<string> addresses { get; set; } = new();
    public ErrorInfo                               exception { get; set; } = new();

    /// <summary> Constructor. Assumes that 'ipOrHostOrUrl' has a value. </summary>
    /// <param name="ipOrHostOrUrl"> The IP, host name or URL. </param>
    public HostLookup(string ipOrHostOrUrl) {
        // A URL is reduced to its host name, since only the host can be resolved; a bare host or
        // IP is left as it is.
        if (!string.IsNullOrWhiteSpace(ipOrHostOrUrl)) {
            if (ipOrHostOrUrl.Contains("http://") || ipOrHostOrUrl.Contains("https://")) {
                ipOrHostOrUrl = new Uri(ipOrHostOrUrl).Host;
            }
        }

        // Checked after the URL step as well, so a URL without a host is rejected too.
        if (string.IsNullOrWhiteSpace(ipOrHostOrUrl)) {
            throw new ArgumentException("ipOrHostOrUrl is null or white space.");
        }

        domain = ipOrHostOrUrl;

        // Lookup failures are stored in exception instead of thrown, so callers must check it;
        // addresses then stays empty.
        try {
            var hostEntry = System.Net.Dns.GetHostEntry(ipOrHostOrUrl);
            host_name = hostEntry.HostName;

            var addressList = hostEntry.AddressList;
            // An empty address list leaves addresses empty while host_name is still set.
            if (addressList == null || addressList.Length == 0) {
                return;
            }

            foreach (var address in addressList) {
                addresses.Add(address.ToString());
            }
        } catch (Exception ex) {
            exception.Message    = ex.Message;
            exception.Source     = ex.Source;
            exception.StackTrace = ex.StackTrace;
        }
    }
}
