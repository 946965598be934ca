using System;
using System.Collections;

namespace tortenia
{
    /// <summary>
    /// Scrambles outgoing frames. The 2-byte length prefix stays readable and the rest is XORed
    /// with a xorshift128 stream keyed by the four state words of the secret-number handshake.
    /// Before SetState all words are 0, so frames pass unchanged. HSRecvBuffer undoes it.
    /// </summary>
    public class HSSendBuffer
    {
        public const uint HSD_RPK_MAX_SIZE = 0xFFFF;

        public ArrayList lpPacket = new ArrayList();
        private uint[] _state = new uint[4];

        public void InitBuf()
        {
            lpPacket.Clear();
            Array.Clear(_state, 0, _state.Length);
        }

        public void SetState(uint dwState1, uint dwState2, uint dwState3, uint dwState4)
        {
            _state[0] = dwState1;
            _state[1] = dwState2;
            _state[2] = dwState3;
            _state[3] = dwState4;
        }

        /// <summary>
        /// Scrambles one whole frame into lpPacket; false when the size does not fit a frame.
        /// </summary>
        public bool ScramblePacket(byte[] pMemory, uint dwSize)
        {
            lpPacket.Clear();
            if (dwSize < 2 || HSD_RPK_MAX_SIZE < dwSize || pMemory.Length < dwSize)
                return false;

            byte[] frame = new byte[dwSize];
            Buffer.BlockCopy(pMemory, 0, frame, 0, (int)dwSize);
            Scramble(_state, frame, 2, frame.Length);
            lpPacket.AddRange(frame);
            return true;
        }

        /// <summary>
        /// XORs buf_[from_..to_) with the next bytes of the state's stream; applied twice with the
        /// same starting state it gives back the input.
        /// </summary>
        public static void Scramble(uint[] state_, byte[] buf_, int from_, int to_)
        {
            if (0 == (state_[0] | state_[1] | state_[2] | state_[3]))
                return;
            for (int i = from_; i < to_; ++i)
            {
                uint t = state_[0] ^ (state_[0] << 11);
                state_[0] = state_[1];
                state_[1] = state_[2];
                state_[2] = state_[3];
                state_[3] = state_[3] ^ (state_[3] >> 19) ^ t ^ (t >> 8);
                buf_[i] ^= (byte)state_[3];
            }
        }
    }
}
