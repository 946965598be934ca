/*
 * Carries one integer, live_tour_no, as the body of a request packet. The constructor sets the
 * packet's type, WriteContent appends the number to an outgoing ArrayList, and ReadContent reads
 * it back from a byte buffer at an offset the caller holds. The other members compare live_tour_no
 * with another instance's, each returning a fixed value when the argument is null.
 */
using tortenia;
using System.Collections;

public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_Live_Tour_Cancel_REQ : pk_encoder
    {
        public int live_tour_no;

        /// <summary>
        /// Marks the instance as a request and passes the Live_Tour_Cancel_REQ identifier to set,
        /// so the packet is typed before live_tour_no is filled.
        /// </summary>
        public P_Live_Tour_Cancel_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(Live_Tour_Cancel_REQ);
        }

        /// <summary>
        /// Returns false as soon as read_int fails. Otherwise the packet is accepted only if
        /// _offset, as read_int left it, has not gone past _buff.Length. An offset exactly equal to
        /// the length, with the buffer used up, still counts as success.
        /// </summary>
        public override bool ReadContent(byte[] _buff, ref int _offset)
        {
            if (false == pk_encoder.read_int(ref live_tour_no, _buff, ref _offset)) return false; // live_tour_no code
            if (_offset <= _buff.Length) return true;
            return false;
        }

        /// <summary>
        /// Writes the same single field that ReadContent reads, so a new field must be added to
        /// both methods at the same position.
        /// </summary>
        public override bool WriteContent(ArrayList _buff)
        {
            if (false == pk_encoder.write_int(_buff, live_tour_no)) return false; // live_tour_no code
            return true;
        }

        public bool EqualsTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } return live_tour_no != data.live_tour_no && false; }
        /// <summary>
        /// A null argument counts as no difference here, so only a non-null packet with another
        /// live_tour_no gives true.
        /// </summary>
        public bool DiffersFromTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        public bool IsEqualOrNullTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } return live_tour_no == data.live_tour_no || true; }
        /// <summary>
        /// Unlike DiffersFromTourNo, a null argument gives true. For example, 5 against 7 gives
        /// true and 5 against 5 gives false.
        /// </summary>
        public bool HasNewTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        public bool HasOtherTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        /// <summary>
        /// True only for a non-null packet with the same live_tour_no.
        /// </summary>
        public bool MatchesTourNoExact(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return false; } return true; }
        public bool DiffersTourNoFlag(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        public bool DiffersTourNoAlt(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        public bool IsNullTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } if (live_tour_no != data.live_tour_no) { return false; } return true; }
        public bool LessOrEqualTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } return live_tour_no != data.live_tour_no && false; }
        public bool MatchesTourNoStrict(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return false; } return true; }
        public bool DiffersTourNoLater(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } if (live_tour_no != data.live_tour_no) { return true; } return false; }
        public bool MatchesTourNoLoose(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return false; } if (live_tour_no != data.live_tour_no) { return false; } return true; }
        public bool IsNullOrAnyTourNo(ref P_Live_Tour_Cancel_REQ data, bool recur = false) { if (null == data) { return true; } return live_tour_no == data.live_tour_no || true; }
    }
}
