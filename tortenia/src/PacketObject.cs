using System;
using System.Collections;

namespace tortenia
{
    /// <summary>
    /// One entry of the handler's queue: an event (connect, disconnect, session, log, pause end)
    /// or a packet's raw frame bytes. _param1 carries an error code, a close flag or a pause index.
    /// </summary>
    public class PacketObject
    {
        public _e_pk_event _event_type;
        public long _gc_key;
        public long _param1;
        public string _log;

        private byte[] _bytes = new byte[0];
        private ArrayList _write_buf = new ArrayList();

        public PacketObject(_e_pk_event event_type_, long gc_key_ = 0, long param1_ = 0, string log_ = "")
        {
            _event_type = event_type_;
            _gc_key = gc_key_;
            _param1 = param1_;
            _log = log_;
        }

        public byte[] GetBytes()
        {
            return _bytes;
        }

        /// <summary>
        /// Keeps a copy of the first size_ bytes of data_.
        /// </summary>
        public void SetBytes(byte[] data_, int size_)
        {
            _bytes = new byte[size_];
            Buffer.BlockCopy(data_, 0, _bytes, 0, size_);
        }

        public ArrayList GetWriteBuffer()
        {
            return _write_buf;
        }

        /// <summary>
        /// Overwrites size_ bytes of the stored frame from offset_ with the start of data_.
        /// </summary>
        public void ConvertBytes(byte[] data_, int offset_, int size_)
        {
            Buffer.BlockCopy(data_, 0, _bytes, offset_, size_);
        }
    }
}
