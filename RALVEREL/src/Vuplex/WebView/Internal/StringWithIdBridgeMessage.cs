/*
 * Serializable bridge message pairing a string value with an id.
 */
using System;
using UnityEngine;

namespace Vuplex.WebView.Internal {

    [Serializable]
    public class StringWithIdBridgeMessage : BridgeMessage {

        public string id;
        public string value;
    }
}
