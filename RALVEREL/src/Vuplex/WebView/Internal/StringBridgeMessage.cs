/*
 * Extracts the value string from a serialized bridge message by deserializing the JSON with
 * Unity's JsonUtility.
 */
namespace Vuplex.WebView.Internal {

    [System.Serializable]
    class StringBridgeMessage : BridgeMessage {
        public string value;
        public static string ParseValue(string serializedMessage) {
            return UnityEngine.JsonUtility.FromJson<StringBridgeMessage>(serializedMessage).value;
        }
    }
}
