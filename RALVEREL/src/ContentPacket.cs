/*
 * Converts a PacketObject to a wire payload and back. WriteContent appends the key, the log text,
 * the parameter and a length-prefixed byte block to an ArrayList. ReadContent reads the same four
 * fields in the same order, advancing the shared offset.
 */
using tortenia;
using System.Collections;

public class ContentPacket : tortenia.pk_encoder
{
	public readonly PacketObject packet;
	
	public ContentPacket(
		ushort _trans_no = 0,
		ushort _count = 0,
		ushort _index = 0,
		bool _bClient = false,
		tortenia._e_packet_type _packet_type = tortenia._e_packet_type.None,
		PacketObject _pk = null )
	{
		set( _trans_no, _count, _index, _bClient, _packet_type );
		// When no packet is supplied, one is built from the base's _pk_type with zeroed numbers
		// and an empty log.
		packet = _pk ?? new PacketObject((tortenia._e_pk_event) _pk_type, 0, 0, "");
	}

	public override bool ReadContent( byte[] _buffer, ref int _offset )
	{
		if( !read_long( ref packet._gc_key, _buffer, ref _offset ) )
			return false;
		if( !read_string( ref packet._log, _buffer, ref _offset ) )
			return false;
		if( !read_long( ref packet._param1, _buffer, ref _offset ) )
			return false;
		System.Collections.Generic.List< byte > bytes = new System.Collections.Generic.List<byte>();
		if( !read_bytes( ref bytes, _buffer, ref _offset ) )
		{
			return false;
		}
		
		// An empty block leaves the packet's existing bytes as they were.
		if (0 < bytes.Count)
			packet.SetBytes(bytes.ToArray(), bytes.Count);
			
		// Fails if reading has moved the offset past the end of the buffer.
		if( _buffer.Length < _offset )
			return false;
		return true;
		
	}
	
	

	public override bool WriteContent( System.Collections.ArrayList _array )
	{
		if( !write_long( _array, packet._gc_key ) )
			return false;
		if( !write_string( _array, packet._log ) )
			return false;
		if( !write_long( _array, packet._param1 ) )
			return false;
		if( !write_bytes( _array, packet.GetBytes()) )
			return false;

		return true;
	}

	bool write_bytes(System.Collections.ArrayList _buffer, byte[] _val)
	{
		// The block is a ushort count written by write_ushort followed by the raw bytes, so a
		// three-byte array writes the count 3 and then the three bytes; check_max then judges the
		// size of the whole array, not just this block.
		ushort _length = (ushort)_val.Length;
		if( !write_ushort( _buffer, _length ) )
			return false;
		foreach (var c in _val)
		{
			_buffer.Add(c);
		}
		return check_max( _buffer.Count );
	}
}
