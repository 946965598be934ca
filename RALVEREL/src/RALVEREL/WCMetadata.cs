/*
 * Serializable holder that pairs a short name with a color set.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class WCMetadata
    {
        public string shortName;
        public WCMetadataColors colors;
    }
}
