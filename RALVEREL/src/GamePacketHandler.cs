/*
 * Routes incoming packets by group and protocol. When NetworkBridge yields a table client, chosen
 * messages are passed to it, either as notices or as replies tied to an earlier request; most
 * groups are then still handed to the local Dispatch methods. All RelayReply methods run one
 * sequence: decode the header, swap its request_uid for the gcUid of the GameClientHeader stored
 * under it, re-encode, and return that header's gcKey as the forwarding key, or -1 when decoding
 * or lookup fails. The variants differ only in the starting encoderKey (0 or 1) and the offset
 * passed to ConvertBytes (0 or 1).
 */
using tortenia;
using System.Collections;

public class GamePacketHandler : PacketRouter 
{
			/// <summary>
			/// Relay reply with starting encoderKey 0 and ConvertBytes offset 0. It is the variant
			/// RouteByGroup uses.
			/// </summary>
			protected long RelayReplyOffset0A(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				// encoderKey is passed by ref to the read, and the value it ends with is reused
				// for the write, so the rewritten header is encoded with that same key.
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				// A request_uid with no stored header yields -1, and the packet is left unchanged.
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				// Puts the uid that the stored header carries in place of the incoming request_uid
				// before the header is written back.
				emptyPacket.request_uid = header.gcUid;
				// write_encoder_8Bytes appends into an ArrayList, and ToArray(typeof(byte)) turns
				// that into a byte array for ConvertBytes.
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				// The caller uses this key as the first argument of SendRequest.
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset0A except that ConvertBytes gets offset 1.
			/// </summary>
			protected long RelayReplyOffset1A(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}

			/// <summary>
			/// Same as RelayReplyOffset1A: starting key 0, offset 1.
			/// </summary>
			protected long RelayReplyOffset1B(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// When a client socket exists, CONN, PLAY, CO and TCO packets go to client.SendRequest
			/// under the given key and return with no local handling. Other groups fall through to
			/// the second switch, which has no case for them. Without a socket, the four groups are
			/// dispatched locally.
			/// </summary>
			public override void DispatchChannel(long key, ushort group, ushort protocol, PacketObject packet)
			{
				ITableClient client;
				if (NetworkBridge.TryGetSocket(out client))
				{
					switch ((MessageCategory)group)
					{
						case MessageCategory.CONN:
						case MessageCategory.PLAY:
						case MessageCategory.CO:
						case MessageCategory.TCO:
							client.SendRequest(key, group, protocol, packet);
							return;
					}
				}

				switch ((MessageCategory)group)
				{
					case MessageCategory.CONN:
						// For CONN protocol 1102, the pending command for key is completed before
						// DispatchConnect runs.
						if (protocol == 1102)
						{
							_cmdSystem.CompleteRequest(key);
						}
						DispatchConnect((ClientMessageType2)protocol, packet, key);
						return;
					case MessageCategory.PLAY: DispatchPlay((TableMessageId)protocol, packet, key); return;
					case MessageCategory.CO: DispatchPoker((PacketId)protocol, packet, key); return;
					case MessageCategory.TCO: DispatchTournamentGame((TournamentMessageId)protocol, packet, key); return;
				}
			}
			
			/// <summary>
			/// Same as RelayReplyOffset1A: starting key 0, offset 1.
			/// </summary>
			protected long RelayReplyOffset1C(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset1A: starting key 0, offset 1.
			/// </summary>
			protected long RelayReplyOffset1D(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset0A: starting key 0, offset 0.
			/// </summary>
			protected long RelayReplyOffset0F(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				return header.gcKey;
			}

			/// <summary>
			/// Starts encoderKey at 1 instead of 0 and passes offset 1. The rest matches the other
			/// relay variants.
			/// </summary>
			protected long RelayReplyPreset1Offset1A(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 1;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}

			/// <summary>
			/// Takes no request key. Reply keys come from RelayReplyOffset0A or from relay_gc_key
			/// in the packet body.
			/// </summary>
			public override void RouteByGroup(ushort group, ushort protocol, PacketObject packet)
			{
				ITableClient client = null;
				switch ((PacketGroup)group)
				{
					case PacketGroup.SYS:
					{
						if (NetworkBridge.TryGetSocket(out client))
						{
							switch ((MessageId)protocol)
							{
								// These notices go to the client and then fall through to
								// DispatchSystem, so both sides receive them.
								case MessageId.Profile_Load_Labels_RES:
								case MessageId.Profile_Game_Player_Label_Edit_RES:
								case MessageId.Profile_Game_Player_Note_Edit_RES:
								case MessageId.Setting_Change_RES:
								case MessageId.Setting_Get_RES:
								case MessageId.User_Membership_Expire_Check_RES:
								case MessageId.Server_Time_RES:
									client.SendNotice(group, protocol, packet);
									break;
								case MessageId.GS_Info_RES:
								case MessageId.Profile_Player_Label_RES:
									// After a successful relay the packet carries the rewritten
									// uid, and DispatchSystem receives that rewritten packet as
									// well. On -1 nothing is forwarded, but local dispatch still
									// runs.
									long gcKey = RelayReplyOffset0A(ref packet);
									if (-1 != gcKey)
									{
										client.SendRequest(gcKey, group, protocol, packet);
									}
									break;
								case MessageId.Hnd_Hst_Detail_RES: 
									{
										// This reply carries its own forwarding key in
										// relay_gc_key, so no relay lookup is needed. If the read
										// fails, the method returns and DispatchSystem is skipped.
										var detail = new ProfileMessages.P_Hnd_Hst_Detail_RES();
										if (!detail.read(packet))
										{
											return;
										}
										
										client.SendRequest(detail.relay_gc_key, group, protocol, packet);
									}
									break;
								case MessageId.Profile_Save_Labels_RES:
									// Returning here makes this the only SYS message that skips
									// local dispatch while a client socket exists.
									client.SendNotice(group, protocol, packet);
									return;
							}
						}

						DispatchSystem((MessageId)protocol, packet);
					}
					break;
					
					case PacketGroup.MTT:
					{
						if (NetworkBridge.TryGetSocket(out client))
						{
							switch ((TournamentMessageId2)protocol)
							{
								case TournamentMessageId2.MTT_Registration_RES: 
								case TournamentMessageId2.MTT_Registration_Before_RES:
								case TournamentMessageId2.MTT_Registration_INFO:				
								{
									// Registration replies are relayed by key and skipped when the
									// lookup fails. In both cases DispatchMtt still runs
									// afterwards.
									long gcKey = RelayReplyOffset0A(ref packet);
									if (-1 == gcKey)
									{
										break;
									}

									client.SendRequest(gcKey, group, protocol, packet);
								}
								break;

								case TournamentMessageId2.MTT_Tour_Bust_Out_INFO:
									client.SendNotice(group, protocol, packet);
									break;
							}
						}


						DispatchMtt((TournamentMessageId2)protocol, packet);
					}
					break;

					// RING and SHOP packets are never forwarded to the client; they go straight to
					// local dispatch.
					case PacketGroup.RING:		DispatchRingGame((GamePacketId)protocol, packet);	break;
					case PacketGroup.CLUB:
					{
						if (NetworkBridge.TryGetSocket(out client)) {
							switch ((ClubMessageCode)protocol) {
								case ClubMessageCode.Club_PinOfTop_Edit_RES:
								case ClubMessageCode.Club_Autho_Buyin_Edit_RES:
								case ClubMessageCode.Club_Sng_Auto_Create_Edit_RES:
								case ClubMessageCode.Club_Game_Result_Detail_RG_RES:
								case ClubMessageCode.Club_Game_Result_Detail_TG_RES:
								case ClubMessageCode.Club_Get_Balance_RES:
								{
									// These club replies are forwarded only when the relay finds a
									// stored header. The packet then goes on to DispatchClub
									// either way.
									long gcKey = RelayReplyOffset0A(ref packet);
									if (-1 == gcKey)
									{
										break;
									}

									client.SendRequest(gcKey, group, protocol, packet);
								}
								break;

								case ClubMessageCode.Club_Main_Lobby_InGame_RES:
								case ClubMessageCode.Club_Main_Lobby_Start_RES:
								case ClubMessageCode.Club_Create_RES:
								case ClubMessageCode.Club_Lobby_Jackpot_Update_INFO:
								case ClubMessageCode.Club_Jackpot_Info_RES:
								case ClubMessageCode.Club_Jackpot_Use_INFO:
								case ClubMessageCode.Club_Member_Role_Change_INFO:
								case ClubMessageCode.Club_Chip_Request_RES:
									// These club messages are sent to the client as notices with
									// no key, then dispatched locally.
									client.SendNotice(group, protocol, packet);
									break;
							}
						}

						DispatchClub((ClubMessageCode)protocol, packet);
					}
					break;

					case PacketGroup.MSG:
					{
						if (NetworkBridge.TryGetSocket(out client)) {
							switch ((EventMessageId)protocol) {
								// Both config messages are mirrored to the client as notices
								// before DispatchMessage.
								case EventMessageId.User_Config_List_INFO:
								case EventMessageId.User_Config_Set_RES:
									client.SendNotice(group, protocol, packet);
									break;
							}
						}

						DispatchMessage((EventMessageId)protocol, packet);
					}
					break;

					// Groups with no case here are dropped without any handling.
					case PacketGroup.SHOP:		DispatchShop((PurchasePacketId)protocol, packet);	break;
				}
			}
		
			/// <summary>
			/// Same as RelayReplyOffset0A: starting key 0, offset 0.
			/// </summary>
			protected long RelayReplyOffset0B(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset1A: starting key 0, offset 1.
			/// </summary>
			protected long RelayReplyOffset1E(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}

			/// <summary>
			/// Passes the command system and the request registry to PacketRouter. This class
			/// declares no fields of its own.
			/// </summary>
			public GamePacketHandler(CommandSystem cmdSystem, RequestTokenRegistry relay) : base(cmdSystem, relay)
			{

			}

			/// <summary>
			/// Same as RelayReplyOffset0A: starting key 0, offset 0.
			/// </summary>
			protected long RelayReplyOffset0C(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset0A: starting key 0, offset 0.
			/// </summary>
			protected long RelayReplyOffset0D(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyPreset1Offset1A: starting key 1, offset 1.
			/// </summary>
			protected long RelayReplyPreset1Offset1B(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 1;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyOffset0A: starting key 0, offset 0.
			/// </summary>
			protected long RelayReplyOffset0E(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 0;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 0, buffer.Count);
				return header.gcKey;
			}
			
			/// <summary>
			/// Same as RelayReplyPreset1Offset1A: starting key 1, offset 1. It returns -1 on a
			/// failed read or an unknown request_uid.
			/// </summary>
			protected long RelayReplyPreset1Offset1C(ref PacketObject packet) {
				var emptyPacket = new TournamentPackets.EmptyPacket();
				ushort encoderKey = 1;

				if (!emptyPacket.read_encoder_8Bytes(ref encoderKey, packet))
				{
					return -1;
				}
				
				GameClientHeader header;
				if (!_relay.TryTake<GameClientHeader>(emptyPacket.request_uid, out header)) {
					return -1;
				}

				emptyPacket.request_uid = header.gcUid;
				var buffer = new ArrayList();
				emptyPacket.write_encoder_8Bytes(encoderKey, buffer);
				packet.ConvertBytes((byte[])buffer.ToArray(typeof(byte)), 1, buffer.Count);
				return header.gcKey;
			}
		
}
