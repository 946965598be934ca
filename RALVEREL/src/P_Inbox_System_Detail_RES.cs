/*
 * Defines the response that returns one system inbox message: an error code, the message's
 * inbox_seq, a 64-bit time value, a title and a body, encoded with the pk_encoder helpers.
 * WriteContent and ReadContent handle the fields in the same order, with the two wide strings
 * last, and stop at the first failing helper. The compare methods test err_cd, inbox_seq, time,
 * title and body in that order and return at the first difference. The string fields are compared
 * with !=, which in C# compares text rather than references.
 */
using tortenia;
using System.Collections;

public partial class ProfileMessages
{
    [System.Serializable]
    public class P_Inbox_System_Detail_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public System.Int32 inbox_seq;
        /// <summary>
        /// Read and written with the time helpers rather than the integer ones, so its encoding is
        /// whatever read_time and write_time use.
        /// </summary>
        public System.Int64 time;
        public string title;
        public string body;

        /// <summary>
        /// Marks the packet as a response with this message's id and gives title and body non-null
        /// starting values.
        /// </summary>
        public P_Inbox_System_Detail_RES()
        {
            _pk_type = _e_packet_type.Res;
            @set(ProfileMessages.Inbox_System_Detail_RES);

            title = "";
            body = "";
        }

        #region FUNC
        #region PK FUNC
        /// <summary>
        /// Reads err_cd, inbox_seq, time, title and body in write order. The first failing read
        /// returns false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref System.Int32 offset)
        {

            if (read_int(ref err_cd, buffer, ref offset) == false)
                return false;

            if (read_int(ref inbox_seq, buffer, ref offset) == false)
                return false;

            if (read_time(ref time, buffer, ref offset) == false)
                return false;

            if (read_wstring(ref title, buffer, ref offset) == false)
                return false;

            if (read_wstring(ref body, buffer, ref offset) == false)
                return false;

            // Only an upper-bound check: an offset at or below buffer.Length passes, so bytes
            // after body are ignored.
            if (buffer.Length >= offset)
                return true;

            return false;
        }

        public override bool WriteContent(ArrayList stream)
        {
            // err_cd is cast to Int32 to be written as a plain integer.
            if (write_int(stream, (System.Int32)err_cd) == false)
                return false;

            if (write_int(stream, inbox_seq) == false)
                return false;

            if (write_time(stream, time) == false)
                return false;

            if (write_wstring(stream, title) == false)
                return false;

            if (write_wstring(stream, body) == false)
                return false;

            return true;
        }
        #endregion
        #endregion
        #region FUNC Compare
        /// <summary>
        /// Checks stop at the first difference. A differing err_cd, inbox_seq, time, title or body
        /// gives true. When all fields match it returns false.
        /// </summary>
        public bool IsDifferent(ref P_Inbox_System_Detail_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
            }

            if (err_cd != __pk.err_cd)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return true;
            }

            if (time != __pk.time)
            {
                return true;
            }

            if (title != __pk.title)
            {
                return true;
            }

            if (body != __pk.body)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only when __pk is non-null and all five fields match. Title and body must match
        /// exactly, letter case included.
        /// </summary>
        public bool IsIdentical(ref P_Inbox_System_Detail_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (err_cd != __pk.err_cd)
            {
                return false;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return false;
            }

            if (time != __pk.time)
            {
                return false;
            }

            if (title != __pk.title)
            {
                return false;
            }

            if (body != __pk.body)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// False only when err_cd matches and inbox_seq or time is the first field to differ. Null,
        /// an err_cd, title or body difference, and a full match all give true.
        /// </summary>
        public bool IsPartlyDifferent(ref P_Inbox_System_Detail_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return true;
            }

            if (err_cd != __pk.err_cd)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return false;
            }

            if (time != __pk.time)
            {
                return false;
            }

            if (title != __pk.title)
            {
                return true;
            }

            if (body != __pk.body)
            {
                return true;
            }

            return true;
        }

        /// <summary>
        /// True when err_cd differs, or when err_cd, inbox_seq and time match and title differs.
        /// Null, an inbox_seq or time difference, a body-only difference and a full match give
        /// false.
        /// </summary>
        public bool IsHeaderDifferent(ref P_Inbox_System_Detail_RES __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (err_cd != __pk.err_cd)
            {
                return true;
            }

            if (inbox_seq != __pk.inbox_seq)
            {
                return false;
            }

            if (time != __pk.time)
            {
                return false;
            }

            if (title != __pk.title)
            {
                return true;
            }

            if (body != __pk.body)
            {
                return false;
            }

            return false;
        }
        #endregion
    }
}
