/*
 * Describes one slot or casino game table for Unity serialization, filled either from explicit
 * values or from a split text row.
 */
using System;
using UnityEngine;

namespace RALVEREL
{
    [Serializable]
    public class SlotCasinoTableCreateData : TableCreateData
    {
        [SerializeField]
        public SlotCasinoKind GameType;
        [SerializeField]
        public int Id;
        [SerializeField]
        public string Name;
        [SerializeField]
        public string LaunchUrl;
        [SerializeField]
        public string ThumbnailUrl;

        public SlotCasinoTableCreateData(SlotCasinoKind gameType, int id, string name, string launchUrl, string thumbnailUrl = "")
        {
            GameType = gameType;
            Id = id;
            Name = name;
            LaunchUrl = launchUrl;
            ThumbnailUrl = thumbnailUrl;
        }

        /// <summary>
        /// Reads four fields from offset on: the kind and id as integers, then the name and launch
        /// URL with surrounding double quotes trimmed. ThumbnailUrl keeps its default.
        /// </summary>
        public SlotCasinoTableCreateData(string[] fields, int offset)
        {
            GameType = (SlotCasinoKind)Convert.ToInt32(fields[offset]);
            Id = Convert.ToInt32(fields[offset + 1]);
            Name = fields[offset + 2].Trim('\"');
            LaunchUrl = fields[offset + 3].Trim('\"');
        }
    }
}
