/*
 * Serializable data holder for three image URL strings, one per size.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using System.Security.Cryptography;

namespace RALVEREL
{
    [Serializable]
    public class WCImageUrl
    {
        public string SmallUrl;
        public string MediumUrl;
        public string LargeUrl;
    }
}
