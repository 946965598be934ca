/*
 * Reads only the type field of a JSON bridge message through JsonUtility, and returns null when
 * the text cannot be parsed.
 */
using UnityEngine;

namespace Vuplex.WebView.Internal
{
    [System.Serializable]
    public class BridgeMessage
    {
        public string type;
        
        public static string ParseType(string serializedMessage)
        {
            try
            {
                return JsonUtility.FromJson<BridgeMessage>(serializedMessage).type;
            }
            catch (System.Exception)
            {
                return null;
            }
        }
    }
}
