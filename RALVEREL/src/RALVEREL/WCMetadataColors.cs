namespace RALVEREL { [System.Serializable] public class WCMetadataColors { public string primary; public string secondary; } }
