using System;
using System.Collections;

namespace tortenia
{
    /// <summary>
    /// Cuts the received stream into frames and unscrambles each whole one (see HSSendBuffer).
    /// The owner feeds all pending bytes with ClearRecvData/AddRecvData and then calls
    /// EndReadWaiting until it returns 0 (frame incomplete) or less (bad length).
    /// </summary>
    public class HSRecvBuffer
    {
        public ArrayList recvPacketData = new ArrayList();
        private uint[] _state = new uint[4];
        private byte[] _data = new byte[0];
        private int _read_index;

        public void InitBuf()
        {
            ClearRecvData();
            Array.Clear(_state, 0, _state.Length);
        }

        public void SetState(uint dwState1, uint dwState2, uint dwState3, uint dwState4)
        {
            _state[0] = dwState1;
            _state[1] = dwState2;
            _state[2] = dwState3;
            _state[3] = dwState4;
        }

        public void ClearRecvData()
        {
            recvPacketData.Clear();
            _data = new byte[0];
            _read_index = 0;
        }

        public void AddRecvData(byte[] data_)
        {
            byte[] joined = new byte[_data.Length + data_.Length];
            Buffer.BlockCopy(_data, 0, joined, 0, _data.Length);
            Buffer.BlockCopy(data_, 0, joined, _data.Length, data_.Length);
            _data = joined;
        }

        /// <summary>
        /// Puts the next whole frame, unscrambled, into recvPacketData and returns the bytes it
        /// used; 0 while the frame is incomplete, -1 for a length no frame can have.
        /// </summary>
        public int EndReadWaiting()
        {
            recvPacketData.Clear();
            int remain = _data.Length - _read_index;
            if (remain < 2)
                return 0;

            int length = BitConverter.ToUInt16(_data, _read_index);
            if (length < 10)
                return -1;
            if (remain < length)
                return 0;

            byte[] frame = new byte[length];
            Buffer.BlockCopy(_data, _read_index, frame, 0, length);
            HSSendBuffer.Scramble(_state, frame, 2, length);
            recvPacketData.AddRange(frame);
            _read_index += length;
            return length;
        }
    }
}
