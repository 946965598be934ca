/*
 * Serializable settings for one day of a multi-day event: blind level bounds, a final-day flag,
 * start times and payout.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Serialization;

namespace RALVEREL
{
    [Serializable]
    public class MultiDayModel
    {
        public int SelectBlindLv;
        public int MinBlindLv;

        /// <summary>
        /// FormerlySerializedAs makes Unity load values saved under the old name MaxBlindLb into
        /// this field.
        /// </summary>
        [FormerlySerializedAs("MaxBlindLb")] public int MaxBlindLv;

        public bool IsFinalDay = false;
        public int Day;
        public List<DateTime> StartTimes = new List<DateTime>();
        public DateTime MinStartTime;
        public int PayOut;
    }
}
