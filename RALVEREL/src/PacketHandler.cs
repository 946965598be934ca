/*
 * Delegate signature for callbacks receiving two ushort codes and a PacketObject.
 */
using tortenia;
public delegate void PacketHandler(ushort mainCode, ushort subCode, PacketObject packet);
