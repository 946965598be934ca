/*
 * Round-trips two packets through tortenia's framing. Each packet is written into a byte list, the
 * bytes are loaded into a PacketObject marked as received, and a fresh instance reads them back.
 * Frame builds that received object, Truncated shortens it while keeping its length header
 * consistent, and Login and Pot fill known fields so the read can be compared field by field. The
 * second fact requires read to return false, not partial data, for short bodies, over-long list
 * counts and a header that disagrees with the bytes given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game's packets through tortenia's frames: write, hand the bytes over as a received
    /// PacketObject, read.
    /// </summary>
    public class PacketTests
    {
        private static PacketObject Frame(pk_encoder packet)
        {
            // ArrayList.ToArray(typeof(byte)) throws unless every element is a boxed byte, so this
            // also requires write to append single bytes.
            ArrayList buffer = new ArrayList();
            Assert.True(packet.write(buffer));
            byte[] bytes = (byte[])buffer.ToArray(typeof(byte));
            PacketObject po = new PacketObject(_e_pk_event.recv_packet);
            po.SetBytes(bytes, bytes.Length);
            return po;
        }

        // The frame cut by count bytes, its length prefix made to match, as a short body would arrive.
        private static PacketObject Truncated(PacketObject po, int count)
        {
            // All but the last count bytes are kept. The first two are then overwritten with the
            // new length as a ushort in the machine's byte order, so the header agrees and only
            // the body is short: cutting 1 from a 100-byte frame leaves 99 bytes with 99 in the
            // header.
            byte[] bytes = po.GetBytes();
            byte[] cut = new byte[bytes.Length - count];
            Array.Copy(bytes, cut, cut.Length);
            BitConverter.GetBytes((ushort)cut.Length).CopyTo(cut, 0);
            PacketObject result = new PacketObject(_e_pk_event.recv_packet);
            result.SetBytes(cut, cut.Length);
            return result;
        }

        private static PacketIds.LoginResponse Login()
        {
            // Every string but otp_session_key is set, so the read test can show that an unwritten
            // string comes back empty, not null.
            PacketIds.LoginResponse login = new PacketIds.LoginResponse();
            login.user_no = 7001;
            login.user_id = "player_one";
            login.session_key = "s3ss10n";
            login.site_idx = 3;
            // The nested tour_reg_info is filled in place, which relies on LoginResponse creating
            // it itself.
            login.tour_reg_info.club_no = 12;
            login.tour_reg_info.tour_no = 345;
            login.tour_reg_info.my_rank = 6;
            login.tour_reg_info.entry_no = 2;
            login.tour_reg_info.enter_yn = true;
            login.latitude = 37.5;
            login.subs_product_id = "membership.gold";
            login.subs_expire_dt = 1700000000;
            login.gps_longitude = 127.25;
            return login;
        }

        private static PokerMessages.P_TablePot Pot()
        {
            PokerMessages.P_TablePot pot = new PokerMessages.P_TablePot();
            pot.totalPot = 1500;
            pot.topStakes = 400;
            // There are two pots and two seats whose lists differ in length, so a read must honour
            // each list's own count. Seat 4 coming second shows that order is kept.
            pot.curPotList = new List<long> { 900, 600 };
            pot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = 1, table_chip_list = new List<long> { 100, 300 } });
            pot.playerBetChipList.Add(new PokerMessages.P_TablePot.BET_CHIP { seatIdx = 4, table_chip_list = new List<long> { 400 } });
            return pot;
        }

        [Fact]
        public void WrittenPacketsReadBackWithTheSameFields()
        {
            PacketIds.LoginResponse sent = Login();
            PacketIds.LoginResponse login = new PacketIds.LoginResponse();
            // read on a fresh instance must return true and restore the packet id as well as each
            // field; the doubles must come back exact.
            Assert.True(login.read(Frame(sent)));
            Assert.Equal(sent.get_pid(), login.get_pid());
            Assert.Equal(7001, login.user_no);
            Assert.Equal("player_one", login.user_id);
            Assert.Equal("s3ss10n", login.session_key);
            Assert.Equal("", login.otp_session_key);
            Assert.Equal(3, login.site_idx);
            Assert.Equal(345, login.tour_reg_info.tour_no);
            Assert.Equal(6, login.tour_reg_info.my_rank);
            Assert.True(login.tour_reg_info.enter_yn);
            Assert.Equal(37.5, login.latitude);
            Assert.Equal("membership.gold", login.subs_product_id);
            Assert.Equal(1700000000, login.subs_expire_dt);
            Assert.Equal(127.25, login.gps_longitude);

            PokerMessages.P_TablePot pot = new PokerMessages.P_TablePot();
            Assert.True(pot.read(Frame(Pot())));
            Assert.Equal(1500, pot.totalPot);
            Assert.Equal(new List<long> { 900, 600 }, pot.curPotList);
            Assert.Equal(2, pot.playerBetChipList.Count);
            Assert.Equal(4, pot.playerBetChipList[1].seatIdx);
            Assert.Equal(new List<long> { 100, 300 }, pot.playerBetChipList[0].table_chip_list);
        }

        [Fact]
        public void TruncatedBodiesAreRefused()
        {
            PacketObject login = Frame(Login());
            // Removing one byte leaves the last field unfinished, and removing all but 12 bytes
            // leaves little past the header; both must fail.
            Assert.False(new PacketIds.LoginResponse().read(Truncated(login, 1)));
            Assert.False(new PacketIds.LoginResponse().read(Truncated(login, login.GetBytes().Length - 12)));

            // A list that promises more elements than the body holds.
            Assert.False(new PokerMessages.P_TablePot().read(Truncated(Frame(Pot()), 8)));

            // The length prefix no longer matches the bytes that came.
            byte[] bytes = login.GetBytes();
            PacketObject shortFrame = new PacketObject(_e_pk_event.recv_packet);
            // SetBytes is given one byte fewer than the array while the header still counts the
            // full frame, so the length check alone must refuse it.
            shortFrame.SetBytes(bytes, bytes.Length - 1);
            Assert.False(new PacketIds.LoginResponse().read(shortFrame));
        }
    }
}
