public partial class TournamentPackets
{
    public partial class P_TGM_Level_NOTI : tortenia.pk_encoder
    {
        /// <summary>
        /// Compares the ten fields in wire order and returns true at the first one that differs. A
        /// null other returns false, so a missing previous packet counts as no change. Example: two
        /// packets that differ only in stopTime pass the first eight checks and return true at the
        /// stopTime test.
        /// </summary>
        public bool HasChangedFrom(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            // A null other counts as unchanged, not as different. Callers that want null to count
            // as a change must test for it before calling.
            if (other == null)
            {
                return false;
            }
            if (curLevel != other.curLevel)
            {
                return true;
            }
            if (curSB != other.curSB)
            {
                return true;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return true;
            }
            if (nextLevel != other.nextLevel)
            {
                return true;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return true;
            }
            if (nextAnte != other.nextAnte)
            {
                return true;
            }
            if (stopTime != other.stopTime)
            {
                return true;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            // Reached only when all ten fields match.
            return false;
        }

        /// <summary>
        /// Checks fields in the order curLevel, curSB, curBB, curAnte, nextLevel, nextSB, nextBB,
        /// nextAnte, stopTime, curSVEnd, and only the first differing field decides the result. A
        /// first difference in curLevel, nextLevel, nextSB, nextAnte or stopTime gives false. A
        /// first difference in curSB, curBB, curAnte, nextBB or curSVEnd gives true. A null other
        /// gives true, and so do two fully equal packets.
        /// </summary>
        public bool IsCurrentMismatch(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            // The check stops at the first difference, so a curLevel difference hides any later
            // one. Example: curLevel 3 against 4 with different curSB returns false here and never
            // reaches the curSB test.
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return true;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return true;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return false;
            }
            if (nextBB != other.nextBB)
            {
                return true;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            // Equal packets fall through to true.
            return true;
        }

        /// <summary>
        /// Uses the same first-difference order as the other comparisons. A first difference in any
        /// of the four current fields, in nextAnte or in stopTime gives false. A first difference
        /// in nextLevel, nextSB, nextBB or curSVEnd gives true. A null other gives true, and so
        /// does full equality.
        /// </summary>
        public bool IsNextMismatch(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return false;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            // Example: packets that match on every current field but carry nextLevel 5 against 6
            // return true here.
            if (nextLevel != other.nextLevel)
            {
                return true;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return true;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns true only for a null other, or when curLevel matches and curSB is the first
        /// differing field. Every other first difference gives false, and so does full equality.
        /// Example: equal curLevel with curSB 100 against 200 returns true even if curBB also
        /// differs, because curBB is never reached.
        /// </summary>
        public bool IsBlindMismatch(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return true;
            }
            if (curBB != other.curBB)
            {
                return false;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return false;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Serializes the ten fields in a fixed order that ReadContent reads back in the same
        /// order. curLevel, nextLevel and stopTime go through write_int; the other seven go through
        /// write_long. Moving a write here without moving the matching read shifts every later
        /// field when decoding. The first write that fails returns false, and no later field is
        /// written.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, curLevel))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curSB))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curBB))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curAnte))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, nextLevel))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, nextSB))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, nextBB))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, nextAnte))
            {
                return false;
            }
            // stopTime is written as an int, while curSVEnd just after it is written as a long.
            if (!tortenia.pk_encoder.write_int(buffer, stopTime))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curSVEnd))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true for a null other, or when the first differing field is curBB or nextSB. A
        /// first difference in any other field gives false, and so does full equality. Example:
        /// matching curLevel and curSB with curBB 50 against 60 returns true.
        /// </summary>
        public bool IsLevelMismatch(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Decodes the fields in the exact order WriteContent writes them. Each reader advances
        /// offset past what it consumed, so the next read starts where the previous one ended. The
        /// first read that fails returns false, and no later field is read.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int(ref curLevel, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curSB, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curBB, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curAnte, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref nextLevel, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref nextSB, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref nextBB, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref nextAnte, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref stopTime, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curSVEnd, data, ref offset))
            {
                return false;
            }
            // After all reads, rejects an offset that has run past the end of data; an offset
            // equal to data.Length passes. Example: with a 40-byte array, a final offset of 40
            // returns true and 44 returns false.
            if (data.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Full equality. A null other gives false; otherwise it returns true only when all ten
        /// fields match. The checks follow wire order and stop at the first difference.
        /// </summary>
        public bool IsEqualTo(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return false;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return false;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. A first difference in curLevel, curAnte, nextSB, stopTime or
        /// curSVEnd gives true. A first difference in curSB, curBB, nextLevel, nextBB or nextAnte
        /// gives false. Fully equal packets give true.
        /// </summary>
        public bool HasNextChanged(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (curLevel != other.curLevel)
            {
                return true;
            }
            // Example: the same curLevel with curSB 10 against 20 returns false here even if
            // nextSB also differs, because nextSB is checked later.
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return false;
            }
            if (curAnte != other.curAnte)
            {
                return true;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return true;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false. A first difference in curSB, nextLevel, nextBB, nextAnte or
        /// stopTime gives true. A first difference in curLevel, curBB, curAnte, nextSB or curSVEnd
        /// gives false. Fully equal packets give false.
        /// </summary>
        public bool IsCurrentChanged(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return true;
            }
            if (curBB != other.curBB)
            {
                return false;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return true;
            }
            if (nextSB != other.nextSB)
            {
                return false;
            }
            if (nextBB != other.nextBB)
            {
                return true;
            }
            if (nextAnte != other.nextAnte)
            {
                return true;
            }
            if (stopTime != other.stopTime)
            {
                return true;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. A first difference in any of the four current fields, in
        /// nextSB or in curSVEnd gives true. A first difference in nextLevel, nextBB, nextAnte or
        /// stopTime gives false, and full equality gives false. Example: packets that differ only
        /// in stopTime return false at the stopTime test.
        /// </summary>
        public bool IsStopTimeChanged(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (curLevel != other.curLevel)
            {
                return true;
            }
            if (curSB != other.curSB)
            {
                return true;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return true;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return false;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. A first difference in curBB, nextSB, nextBB, nextAnte or
        /// curSVEnd gives true. A first difference in curLevel, curSB, curAnte, nextLevel or
        /// stopTime gives false. Fully equal packets give true.
        /// </summary>
        public bool IsNextBlindChanged(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return true;
            }
            if (nextBB != other.nextBB)
            {
                return true;
            }
            if (nextAnte != other.nextAnte)
            {
                return true;
            }
            if (stopTime != other.stopTime)
            {
                return false;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. A first difference in curBB, nextAnte or stopTime gives true. A
        /// first difference in curLevel, curSB, curAnte, nextLevel, nextSB, nextBB or curSVEnd
        /// gives false. Fully equal packets give true. Example: packets that differ only in
        /// curSVEnd return false.
        /// </summary>
        public bool IsEndTimeChanged(ref P_TGM_Level_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (curLevel != other.curLevel)
            {
                return false;
            }
            if (curSB != other.curSB)
            {
                return false;
            }
            if (curBB != other.curBB)
            {
                return true;
            }
            if (curAnte != other.curAnte)
            {
                return false;
            }
            if (nextLevel != other.nextLevel)
            {
                return false;
            }
            if (nextSB != other.nextSB)
            {
                return false;
            }
            if (nextBB != other.nextBB)
            {
                return false;
            }
            if (nextAnte != other.nextAnte)
            {
                return true;
            }
            if (stopTime != other.stopTime)
            {
                return true;
            }
            if (curSVEnd != other.curSVEnd)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// The whole payload is one _s_break_time_info, which in turn holds one PokerPackets._s_timer;
    /// reading, writing and comparing all pass straight down this chain. The constructor allocates
    /// info, and info's constructor allocates timer, so both exist on a newly built packet.
    /// </summary>
    [System.Serializable]
    public class P_TGM_BreakTime_NOTI : tortenia.pk_encoder
    {
        /// <summary>
        /// Wraps a single timer. Every comparison here comes down to one call to
        /// timer.IsEquivalentTo with the caller's deep flag passed through. The methods differ only
        /// in what they return for a null other and for each outcome of that call.
        /// </summary>
        [System.Serializable]
        public class _s_break_time_info : tortenia.pk_encoder
        {
            /// <summary>
            /// Allocated by the constructor. ReadContent and WriteContent call into this instance
            /// directly.
            /// </summary>
            public PokerPackets._s_timer timer;

            /// <summary>
            /// A null other gives true. Otherwise it returns true exactly when the timers are not
            /// equivalent.
            /// </summary>
            public bool IsTimerChanged(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Returns false only when other is null. For any non-null other both branches return
            /// true, whatever the timer comparison reports.
            /// </summary>
            public bool IsTimerSame(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return true;
                }
                return true;
            }

            /// <summary>
            /// A null other gives false. Otherwise it returns true exactly when the timers are not
            /// equivalent.
            /// </summary>
            public bool IsTimerUnmatched(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns true only when other is null. For a non-null other both branches return
            /// false.
            /// </summary>
            public bool IsTimerAltered(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Hands decoding to the timer, which advances offset. It then applies the same end
            /// check as the outer packets: an offset beyond data.Length fails, and one equal to it
            /// passes.
            /// </summary>
            public override bool ReadContent(byte[] data, ref int offset)
            {
                if (!timer.ReadContent(data, ref offset))
                {
                    return false;
                }
                if (data.Length < offset)
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// A null other gives false. Otherwise it returns true exactly when the timers are
            /// equivalent.
            /// </summary>
            public bool IsTimerIdentical(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// Gives the same results as IsTimerUnmatched: false for a null other, true only when
            /// the timers are not equivalent.
            /// </summary>
            public bool IsTimerLoose(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A null other gives true. It also returns true when the timers are equivalent, and
            /// false when they are not.
            /// </summary>
            public bool IsTimerStale(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Returns false for every input, although the timer comparison still runs for a
            /// non-null other.
            /// </summary>
            public bool IsTimerDiffering(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Returns true only when other is null; a non-null other gives false on both branches.
            /// IsInfoUnmatched and IsInfoSame on the outer packet build their results on this.
            /// </summary>
            public bool HasTimerDifference(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// Marks the packet type as Info and allocates timer, so the comparisons and
            /// ReadContent can call into it right after construction.
            /// </summary>
            public _s_break_time_info()
            {
                _pk_type = tortenia._e_packet_type.Info;
                timer = new PokerPackets._s_timer();
            }

            /// <summary>
            /// Gives the same results as HasTimerDifference: true only for a null other.
            /// </summary>
            public bool IsTimerKvChanged(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return false;
            }

            /// <summary>
            /// The encoding is just the timer's own encoding; nothing else is written at this
            /// level.
            /// </summary>
            public override bool WriteContent(System.Collections.ArrayList buffer)
            {
                if (!timer.WriteContent(buffer))
                {
                    return false;
                }
                return true;
            }

            /// <summary>
            /// A null other gives true. A non-null other gives true when the timers are not
            /// equivalent and false when they are.
            /// </summary>
            public bool IsTimerPartial(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// A null other gives false. A non-null other gives true when the timers are equivalent
            /// and false when they are not.
            /// </summary>
            public bool IsTimerMismatch(ref _s_break_time_info other, bool deep = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (!timer.IsEquivalentTo(ref other.timer, deep))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Allocated by the constructor. It is passed, together with other.info, into the nested
        /// comparisons, and those handle a null other.info themselves.
        /// </summary>
        public _s_break_time_info info;

        /// <summary>
        /// A null other gives true. For a non-null other it returns false whatever IsTimerAltered
        /// reports, though that call still runs.
        /// </summary>
        public bool IsInfoMismatch(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!info.IsTimerAltered(ref other.info, deep))
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns IsTimerStale's result. That is true when other is null, when other.info is null,
        /// or when the timers are equivalent, and false only when the timers are not equivalent.
        /// </summary>
        public bool IsInfoChanged(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!info.IsTimerStale(ref other.info, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false; any non-null other gives true, since both branches return
        /// true.
        /// </summary>
        public bool HasInfoDifference(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!info.HasTimerDifference(ref other.info, deep))
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. Otherwise it returns the negation of HasTimerDifference, which
        /// is true only when other.info is null. So the result is false when other.info is null and
        /// true otherwise.
        /// </summary>
        public bool IsInfoUnmatched(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!info.HasTimerDifference(ref other.info, deep))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the packet type as Info and calls set with the TGM_BreakTime_NOTI constant. It
        /// also allocates info, so the comparisons and ReadContent can use it at once.
        /// </summary>
        public P_TGM_BreakTime_NOTI()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(TournamentPackets.TGM_BreakTime_NOTI);
            info = new _s_break_time_info();
        }

        /// <summary>
        /// A null other gives false. Otherwise it returns HasTimerDifference's result, which is
        /// true only when other.info is null.
        /// </summary>
        public bool IsInfoSame(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!info.HasTimerDifference(ref other.info, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Decodes info, which decodes its timer and already checks the end of data. The same end
        /// check is then repeated at this level.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!info.ReadContent(data, ref offset))
            {
                return false;
            }
            if (data.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false; any non-null other gives true.
        /// </summary>
        public bool IsInfoDifferentLoose(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!info.IsTimerUnmatched(ref other.info, deep))
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. Otherwise it returns the negation of IsTimerUnmatched. The
        /// result is false only when other.info is not null and the timers are not equivalent, and
        /// true otherwise.
        /// </summary>
        public bool IsInfoAltered(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!info.IsTimerUnmatched(ref other.info, deep))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. Through IsTimerIdentical it returns true only when other.info
        /// is not null and the timers are equivalent.
        /// </summary>
        public bool IsInfoIdentical(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (!info.IsTimerIdentical(ref other.info, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. Through IsTimerMismatch it returns true when other.info is not
        /// null and the timers are equivalent. It returns false when other.info is null or the
        /// timers are not equivalent.
        /// </summary>
        public bool IsInfoStale(ref P_TGM_BreakTime_NOTI other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (!info.IsTimerMismatch(ref other.info, deep))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes only info's encoding, which is the timer's encoding.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!info.WriteContent(buffer))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Carries twelve level and blind fields, encoded in declaration order; ReadContent,
    /// WriteContent and IsEqualTo all follow that order. Unlike P_TGM_Level_NOTI, it sends a break
    /// flag and a break time, and puts the current stop and end times before the next-level fields.
    /// </summary>
    [System.Serializable]
    public class P_TGM_Tour_Level_INFO : tortenia.pk_encoder
    {
        public int curr_level;

        /// <summary>
        /// Encoded with read_bool and write_bool.
        /// </summary>
        public bool curr_break_time_in_yn;

        /// <summary>
        /// Stored as a long but encoded with read_time and write_time, not the long encoders.
        /// </summary>
        public long break_time_sv_time;

        public long curr_sb;

        public long curr_bb;

        public long curr_ante;

        /// <summary>
        /// An int on the wire, while the end time that follows it uses the time encoder.
        /// </summary>
        public int curr_blind_stop_time;

        /// <summary>
        /// Stored as a long and encoded with read_time and write_time.
        /// </summary>
        public long curr_blind_end_time;

        public int next_level;

        public long next_sb;

        public long next_bb;

        public long next_ante;

        /// <summary>
        /// Reads all twelve fields in declaration order, each reader advancing offset. The first
        /// read that fails returns false, and no later field is read.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!tortenia.pk_encoder.read_int(ref curr_level, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref curr_break_time_in_yn, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_time(ref break_time_sv_time, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curr_sb, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curr_bb, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref curr_ante, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref curr_blind_stop_time, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_time(ref curr_blind_end_time, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int(ref next_level, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref next_sb, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref next_bb, data, ref offset))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_long(ref next_ante, data, ref offset))
            {
                return false;
            }
            // An offset past data.Length fails; an offset equal to it passes.
            if (data.Length < offset)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marks the packet type as Info and sets the TGM_Tour_Level_INFO constant. Every field
        /// keeps its default value (zero or false) until ReadContent or the caller sets it.
        /// </summary>
        public P_TGM_Tour_Level_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(TournamentPackets.TGM_Tour_Level_INFO);
        }

        /// <summary>
        /// Mirrors ReadContent field for field, with the same encoder for each. Changing one side
        /// without the other breaks decoding of every later field.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int(buffer, curr_level))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(buffer, curr_break_time_in_yn))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_time(buffer, break_time_sv_time))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curr_sb))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curr_bb))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, curr_ante))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, curr_blind_stop_time))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_time(buffer, curr_blind_end_time))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(buffer, next_level))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, next_sb))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, next_bb))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_long(buffer, next_ante))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false. Otherwise it returns true only when all twelve fields match,
        /// stopping at the first difference.
        /// </summary>
        public bool IsEqualTo(ref P_TGM_Tour_Level_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (curr_level != other.curr_level)
            {
                return false;
            }
            if (curr_break_time_in_yn != other.curr_break_time_in_yn)
            {
                return false;
            }
            if (break_time_sv_time != other.break_time_sv_time)
            {
                return false;
            }
            if (curr_sb != other.curr_sb)
            {
                return false;
            }
            if (curr_bb != other.curr_bb)
            {
                return false;
            }
            if (curr_ante != other.curr_ante)
            {
                return false;
            }
            if (curr_blind_stop_time != other.curr_blind_stop_time)
            {
                return false;
            }
            if (curr_blind_end_time != other.curr_blind_end_time)
            {
                return false;
            }
            if (next_level != other.next_level)
            {
                return false;
            }
            if (next_sb != other.next_sb)
            {
                return false;
            }
            if (next_bb != other.next_bb)
            {
                return false;
            }
            if (next_ante != other.next_ante)
            {
                return false;
            }
            return true;
        }
    }

    [System.Serializable]
    public partial class P_TGM_LR_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Compared with != in every method of this class.
        /// </summary>
        public TimerState lr_state;

        /// <summary>
        /// Compared after lr_state in every method, so it decides the result only when the states
        /// match.
        /// </summary>
        public long lr_end_time;

        /// <summary>
        /// A null other gives false. It returns true if lr_state or lr_end_time differs, and false
        /// when both match.
        /// </summary>
        public bool IsStateOrTimeChanged(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return true;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. Every non-null other gives true, including one equal in both
        /// fields.
        /// </summary>
        public bool IsStateChanged(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return true;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// A null other gives true. Otherwise it returns true only when both fields match.
        /// </summary>
        public bool IsIdentical(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (lr_state != other.lr_state)
            {
                return false;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A null other gives false. It returns true only when lr_state differs; a difference in
        /// lr_end_time alone gives false.
        /// </summary>
        public bool IsStateDiffering(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return true;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Marks the packet type as Info and sets the TGM_LR_INFO constant. Both fields keep their
        /// defaults until assigned.
        /// </summary>
        public P_TGM_LR_INFO()
        {
            _pk_type = tortenia._e_packet_type.Info;
            set(TournamentPackets.TGM_LR_INFO);
        }

        /// <summary>
        /// Gives the same results as IsStateOrTimeChanged: true if either field differs, false for
        /// a null other or when both match.
        /// </summary>
        public bool HasTimeChanged(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return true;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. It returns true only when lr_state matches and lr_end_time
        /// differs.
        /// </summary>
        public bool IsTimeOnlyChanged(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return false;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives true. A differing lr_state gives false. With matching states, a
        /// differing lr_end_time gives true and an equal one gives false. Example: the same state
        /// with end times 100 against 200 returns true.
        /// </summary>
        public bool IsTimeUnchanged(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return true;
            }
            if (lr_state != other.lr_state)
            {
                return false;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null other gives false. A differing lr_state gives true. With matching states, a
        /// differing lr_end_time gives false and an equal one gives true.
        /// </summary>
        public bool IsStateAltered(ref P_TGM_LR_INFO other, bool deep = false)
        {
            if (other == null)
            {
                return false;
            }
            if (lr_state != other.lr_state)
            {
                return true;
            }
            if (lr_end_time != other.lr_end_time)
            {
                return false;
            }
            return true;
        }
    }
}
