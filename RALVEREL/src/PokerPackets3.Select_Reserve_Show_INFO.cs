/*
 * Defines packet classes that carry flags, booleans, a seat index and card blocks, and turns them
 * into bytes and back. Each constructor sets a packet kind and an id. WriteContent then appends
 * fields to an ArrayList in a fixed order, and ReadContent reads them from a byte array in that
 * same order, moving one shared index passed by ref. Card blocks are written and read through
 * their own WriteContent and ReadContent into the same buffer and index, so the outer layout is
 * the inner layouts joined end to end. Each read ends by checking the index against the buffer
 * length.
 */
using System;
using tortenia;
using System.Collections.Generic;
using System.Collections;

public partial class PokerPackets3
{
	 /// <summary>
	 /// Carries a single FoldType value, revBtnFlag, which is encoded as an unsigned int.
	 /// </summary>
	 [ Serializable ]		// p_Select_Reserve_Save_INFO
	public class P_Select_Reserve_Save_INFO : pk_encoder
	{
		/// <summary>
		/// Defaults to 0, which is the value sent if nothing assigns the field before WriteContent
		/// runs.
		/// </summary>
		public FoldType revBtnFlag = 0;

		/// <summary>
		/// This is a list-type packet tagged with the Select_Reserve_Save_INFO id. The id is what
		/// lets the receiver pick this class to decode the bytes.
		/// </summary>
		public P_Select_Reserve_Save_INFO()
		{
			// Marks the packet kind as Info. The save and select packets share this kind, while
			// the show packets use Etc.
			_pk_type = _e_packet_type.Info;
			set ( PokerPackets3.Select_Reserve_Save_INFO );
		}

		/// <summary>
		/// Returns true only when rhs is non-null and both revBtnFlag values match. For example,
		/// flags 2 and 2 give true, 2 and 3 give false, and a null rhs gives false.
		/// </summary>
		public bool IsSaveFlagEqual( ref P_Select_Reserve_Save_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (revBtnFlag != rhs.revBtnFlag) return false;
			}
			return true;
		}

		public bool IsSaveFlagSame( ref P_Select_Reserve_Save_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (revBtnFlag != rhs.revBtnFlag) return true;
			}
			return true;
		}

	//==============================================================================
		public override bool WriteContent( ArrayList __buff__ )
		{
			// The enum is cast to uint so it goes through the same writer as plain unsigned
			// fields. A false from the writer stops the encode and is returned to the caller.
			if (!pk_encoder.write_uint( __buff__,(uint) revBtnFlag))
			{
				return false;
			}
			return true;
		}
	//==============================================================================
		public override bool ReadContent( byte[] __buff__, ref int __index__ )
		{
			// The field is read back in the same position and width that WriteContent writes it,
			// as an unsigned int cast to FoldType. Changing the type or order on one side only
			// would shift every later field in the buffer.
			if (!pk_encoder.read_uint( ref revBtnFlag, __buff__, ref __index__))
			{
				return false;
			}
			// This is a final bounds check after reading. If the index has moved past the end of
			// the buffer, the packet is rejected even though the read call reported success.
			if (__buff__.Length < __index__)	return false;
			return true;
		}

		/// <summary>
		/// Returns true when rhs is null or when the flags differ.
		/// </summary>
		public bool SaveFlagChangedOrNull( ref P_Select_Reserve_Save_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			else
			{
				if (revBtnFlag != rhs.revBtnFlag) return true;
			}
			return false;
		}

		/// <summary>
		/// Has the same truth table as SaveFlagChangedOrNull. A null rhs, or flags 1 and 2, give
		/// true, and matching flags give false.
		/// </summary>
		public bool SaveFlagChangedTrue( ref P_Select_Reserve_Save_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			else
			{
				if (revBtnFlag != rhs.revBtnFlag) return true;
			}
			return false;
		}

		public bool NeverSaveFlagChanged( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return false;
		}

		public bool SaveFlagCheckAlwaysFalse( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return false;
		}

		public bool SaveFlagCheckNeverTrue( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return false;
		}

		public bool SaveFlagCheckNullFalse( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return false;
		}

		public bool SaveFlagCheckNullTrue( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (revBtnFlag != _rhs.revBtnFlag) return true;
			return true;
		}

		/// <summary>
		/// Gives the same results as SaveFlagEqualOrNull below: true for a null rhs or equal flags,
		/// and false only when revBtnFlag differs.
		/// </summary>
		public bool SaveFlagDiffersReturnsFalse( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return true;
		}

		/// <summary>
		/// Returns true when rhs is null or when the flags are equal, and false only when they
		/// differ.
		/// </summary>
		public bool SaveFlagEqualOrNull( ref P_Select_Reserve_Save_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (revBtnFlag != _rhs.revBtnFlag) return false;
			return true;
		}

	}
	public partial class P_Select_Reserve_INFO : pk_encoder
	{
		/// <summary>
		/// This uses the same list-type setup as the save packet, with its own id. The fields are
		/// declared in another part of this partial class.
		/// </summary>
		public P_Select_Reserve_INFO()
		{
			// Uses the Info kind, like the save packet above.
			_pk_type = _e_packet_type.Info;
			set ( PokerPackets3.Select_Reserve_INFO );
		}

	//==============================================================================
		public override bool WriteContent( ArrayList __buff__ )
		{
			// The field order in the buffer is revBtnFlags as uint, then isShow, then is_allin.
			// ReadContent must consume them in this order, because each read advances the shared
			// index from where the previous one stopped.
			if (!pk_encoder.write_uint( __buff__, (uint) revBtnFlags))
			{
				return false;
			}
			if (!pk_encoder.write_bool( __buff__, isShow))
			{
				return false;
			}
			if (!pk_encoder.write_bool( __buff__, is_allin))
			{
				return false;
			}
			return true;
		}
	//==============================================================================
		public override bool ReadContent( byte[] __buff__, ref int __index__ )
		{
			// Reading stops at the first failure, and the fields after it are not read, so a
			// failed decode can leave this object partly updated.
			if (!pk_encoder.read_uint( ref revBtnFlags, __buff__, ref __index__))
			{
				return false;
			}
			if (!pk_encoder.read_bool( ref isShow, __buff__, ref __index__))
			{
				return false;
			}
			if (!pk_encoder.read_bool( ref is_allin, __buff__, ref __index__))
			{
				return false;
			}
			// If a read has advanced the index beyond the buffer length, the packet is rejected
			// rather than accepted with partial data.
			if (__buff__.Length < __index__)	return false;
			return true;
		}

		public bool HasFlagsOrShowChanged( ref P_Select_Reserve_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (revBtnFlags != rhs.revBtnFlags) return true;
				if (isShow != rhs.isShow) return true;
				if (is_allin != rhs.is_allin) return false;
			}
			return true;
		}

		public bool HasFlagsOrShowChangedOrNull( ref P_Select_Reserve_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			else
			{
				if (revBtnFlags != rhs.revBtnFlags) return true;
				if (isShow != rhs.isShow) return true;
				if (is_allin != rhs.is_allin) return false;
			}
			return true;
		}

		public bool IsNullOrFlagsOrShowChanged( ref P_Select_Reserve_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			else
			{
				if (revBtnFlags != rhs.revBtnFlags) return true;
				if (isShow != rhs.isShow) return true;
				if (is_allin != rhs.is_allin) return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true when any of the three fields differ. It returns false when all three are
		/// equal or when rhs is null, so a null rhs never counts as a change.
		/// </summary>
		public bool HasAnyFieldChanged( ref P_Select_Reserve_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (revBtnFlags != rhs.revBtnFlags) return true;
				if (isShow != rhs.isShow) return true;
				if (is_allin != rhs.is_allin) return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when revBtnFlags and isShow match and is_allin differs. For example,
		/// equal flags with both isShow false and is_allin true against false give true. Any flag
		/// or isShow mismatch gives false, and so does a null rhs.
		/// </summary>
		public bool OnlyAllinChanged( ref P_Select_Reserve_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlags != _rhs.revBtnFlags) return false;
			if (isShow != _rhs.isShow) return false;
			if (is_allin != _rhs.is_allin) return true;
			return false;
		}

		public bool IsFlagsAndShowSame( ref P_Select_Reserve_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlags != _rhs.revBtnFlags) return false;
			if (isShow != _rhs.isShow) return false;
			if (is_allin != _rhs.is_allin) return false;
			return false;
		}

		public bool ShowChangedAfterFlags( ref P_Select_Reserve_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlags != _rhs.revBtnFlags) return false;
			if (isShow != _rhs.isShow) return true;
			if (is_allin != _rhs.is_allin) return true;
			return true;
		}

		public bool ShowOrAllinChanged( ref P_Select_Reserve_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (revBtnFlags != _rhs.revBtnFlags) return true;
			if (isShow != _rhs.isShow) return false;
			if (is_allin != _rhs.is_allin) return false;
			return true;
		}

	}
	 /// <summary>
	 /// Carries only a list of Show_Data entries, and the nested class defines the byte layout of
	 /// each entry.
	 /// </summary>
	 [ Serializable ]		// p_Show_INFO
	public class P_Show_INFO : pk_encoder
	{
		/// <summary>
		/// Describes one entry: a signed seat index, a set of button flags and a card block,
		/// encoded in that order.
		/// </summary>
		[ Serializable ]		// p_Show_INFO.Show_Data
		public class Show_Data : pk_encoder
		{
			/// <summary>
			/// This is an sbyte, so the values it can hold run from -128 to 127.
			/// </summary>
			public sbyte seatIdx = 0;
			/// <summary>
			/// Cast to uint on write, and read back with read_uint into the enum field.
			/// </summary>
			public CoButtonFlags btnFlags = 0;
			/// <summary>
			/// Created in the constructor. WriteContent, ReadContent and every comparison call
			/// methods on it directly, so setting it to null would make them throw a
			/// NullReferenceException.
			/// </summary>
			public PokerMessages.P_PCard rPCard;

			/// <summary>
			/// PK_STRUCT marks this as an embedded record rather than a standalone packet, so no
			/// packet id is set. The card block is created here so that ReadContent and
			/// WriteContent never see a null rPCard.
			/// </summary>
			public Show_Data()
			{
				_pk_type = _e_packet_type.Etc;
				rPCard = new PokerMessages.P_PCard();
			}

			/// <summary>
			/// Returns true only when the seat, the button flags and the card comparison all agree.
			/// A null rhs returns false.
			/// </summary>
			public bool SeatCardMatchStrict( ref Show_Data rhs, bool verbose = default )
			{
				if ( null == rhs)
					return ( false );
				else
				{
					if (seatIdx != rhs.seatIdx) return false;
					if (btnFlags != rhs.btnFlags) return false;
					// The card comparison runs last, so IsEquivalentTo is called only after the
					// seat and button flags already match. The verbose argument is passed on to
					// it.
					if (!rPCard.IsEquivalentTo( ref rhs.rPCard, verbose)) return false;
				}
				return true;
			}

		//==============================================================================
			public override bool WriteContent( ArrayList __buff__ )
			{
				// Writes seatIdx as a signed byte, btnFlags as uint, and then the card block's own
				// bytes into the same buffer. The length of an entry therefore depends on what
				// rPCard writes.
				if (!pk_encoder.write_sbyte( __buff__, seatIdx))
				{
					return false;
				}
				if (!pk_encoder.write_uint( __buff__, (uint) btnFlags))
				{
					return false;
				}
				if (!rPCard.WriteContent( __buff__ ))
				{
					return false;
				}
				return true;
			}
		//==============================================================================
			public override bool ReadContent( byte[] __buff__, ref int __index__ )
			{
				// The reads mirror the write order. The same __index__ is handed to
				// rPCard.ReadContent, so the card block is read from the position just after the
				// flags.
				if (!pk_encoder.read_sbyte( ref seatIdx, __buff__, ref __index__))
				{
					return false;
				}
				if (!pk_encoder.read_uint( ref btnFlags, __buff__, ref __index__))
				{
					return false;
				}
				if (!rPCard.ReadContent( __buff__, ref __index__ ))
				{
					return false;
				}
				// This check runs after the nested card read. A card block that overruns the
				// buffer therefore fails the whole entry.
				if (__buff__.Length < __index__)	return false;
				return true;
			}

			/// <summary>
			/// Returns true when rhs is null or when seatIdx or btnFlags differ. When both match,
			/// the result is false whatever IsEquivalentTo reports, so a difference in the cards
			/// alone gives false.
			/// </summary>
			public bool SeatChangedOrNull( ref Show_Data rhs, bool verbose = default )
			{
				if ( null == rhs)
					return ( true );
				else
				{
					if (seatIdx != rhs.seatIdx) return true;
					if (btnFlags != rhs.btnFlags) return true;
					if (!rPCard.IsEquivalentTo( ref rhs.rPCard, verbose)) return false;
				}
				return false;
			}

			/// <summary>
			/// Gives the same results as SeatChangedOrNull, step for step.
			/// </summary>
			public bool SeatBtnChangedCardCheck( ref Show_Data rhs, bool verbose = default )
			{
				if ( null == rhs)
					return ( true );
				else
				{
					if (seatIdx != rhs.seatIdx) return true;
					if (btnFlags != rhs.btnFlags) return true;
					if (!rPCard.IsEquivalentTo( ref rhs.rPCard, verbose)) return false;
				}
				return false;
			}

			/// <summary>
			/// Returns true exactly when rhs is non-null and seatIdx matches. For example, seat 2
			/// against seat 2 gives true whatever the flags or cards, while seat 2 against seat 5
			/// gives false.
			/// </summary>
			public bool SeatCheckNullFalse( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return true;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return true;
			}

			/// <summary>
			/// Returns true only when rhs is null or seatIdx differs. Once the seats match, every
			/// later step returns false, so seats 3 and 3 with different flags give false.
			/// </summary>
			public bool SeatBtnNullDiffer( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return true;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return false;
			}

			/// <summary>
			/// Gives the same results as SeatCardNullTrue below.
			/// </summary>
			public bool SeatCardCompareTrue( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return true;
			}

			/// <summary>
			/// Gives the same results as SeatCheckNullFalse: true whenever rhs is non-null and the
			/// seats match.
			/// </summary>
			public bool SeatCardBtnFlagsDiffer( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return true;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return true;
			}

			public bool SeatCardFlagsAll( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return true;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return true;
			}

			/// <summary>
			/// Returns true only when seatIdx and btnFlags match and IsEquivalentTo reports that
			/// the cards differ. A null rhs, a seat or flag mismatch, or fully equal entries all
			/// give false.
			/// </summary>
			public bool SeatCardUnchangedNull( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return false;
			}

			public bool SeatNullOrCardDiffers( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return true;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return false;
			}

			public bool SeatBtnNeverEqual( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return false;
			}

			/// <summary>
			/// Returns true for a null rhs, or when seatIdx and btnFlags both match. A mismatch in
			/// either field gives false, whichever way the card comparison would go.
			/// </summary>
			public bool SeatCardNullTrue( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return true;
			}

			/// <summary>
			/// Gives the same results as SeatCardUnchangedNull.
			/// </summary>
			public bool SeatCardBtnChanged( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return false;
			}

			public bool SeatCardFlagChecked( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return true;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return true;
			}

			/// <summary>
			/// Returns true when rhs is non-null and seatIdx and btnFlags match, whichever way the
			/// card comparison goes.
			/// </summary>
			public bool SeatCardCompareValid( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return false;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return true;
			}

			/// <summary>
			/// Has the same truth table as SeatBtnNullDiffer: true only for a null rhs or a
			/// different seat.
			/// </summary>
			public bool SeatNullBtnCheck( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return true;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return false;
			}

			/// <summary>
			/// Returns true for a null rhs, or when the seat and flags match but the cards differ.
			/// It returns false on any seat or flag mismatch, and when all three fields match.
			/// </summary>
			public bool SeatCardNullCheck( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return false;
			}

			public bool SeatBtnCardMatch( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return false;
				if (btnFlags != _rhs.btnFlags) return true;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return true;
				return false;
			}

			/// <summary>
			/// Has the same truth table as SeatBtnNullDiffer.
			/// </summary>
			public bool SeatCardBtnNull( ref Show_Data _rhs, bool verbose = default  )
			{
				if(null == _rhs)
					return true;
				if (seatIdx != _rhs.seatIdx) return true;
				if (btnFlags != _rhs.btnFlags) return false;
				if (!rPCard.IsEquivalentTo( ref _rhs.rPCard, verbose)) return false;
				return false;
			}

		}
		/// <summary>
		/// ReadContent passes this by ref to read_list, so after a decode the field may refer to a
		/// different list object than before.
		/// </summary>
		public List<Show_Data> showDataList;

		/// <summary>
		/// The list starts empty rather than null. Writing a packet with no shown hands then
		/// encodes an empty list, and read_list has a target to fill.
		/// </summary>
		public P_Show_INFO()
		{
			// Uses the Etc kind, like Show_Data and the open command, rather than Info.
			_pk_type = _e_packet_type.Etc;
			set ( PokerPackets3.Show_INFO );
			showDataList = new List<Show_Data>();
		}

		/// <summary>
		/// Only checks that rhs is not null. The list contents are not compared.
		/// </summary>
		public bool ShowListPresent( ref P_Show_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			return true;
		}

	//==============================================================================
		public override bool WriteContent( ArrayList __buff__ )
		{
			// The list is the whole payload and nothing else is written, so an empty list yields
			// only what write_list emits for zero entries.
			if (!pk_encoder.write_list( __buff__, showDataList ))
			{
				return false;
			}
			return true;
		}
	//==============================================================================
		public override bool ReadContent( byte[] __buff__, ref int __index__ )
		{
			if (!pk_encoder.read_list( ref showDataList, __buff__, ref __index__ ))
			{
				return false;
			}
			// This check fails only when the index is strictly greater than the length. For a
			// 12-byte buffer, an index of 12 means every byte was consumed and the packet passes,
			// while 13 rejects it.
			if (__buff__.Length < __index__)	return false;
			return true;
		}

		/// <summary>
		/// Returns true exactly when rhs is null, and the list contents of neither side are
		/// examined.
		/// </summary>
		public bool ShowListIsNull( ref P_Show_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			return false;
		}

		/// <summary>
		/// Gives the same result as ShowListIsNull.
		/// </summary>
		public bool ShowListNullCheck( ref P_Show_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			return false;
		}

		/// <summary>
		/// Gives the same result as ShowListIsNull: only a null rhs gives true.
		/// </summary>
		public bool ShowListNullOrEmpty( ref P_Show_INFO rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			return false;
		}

		/// <summary>
		/// Returns true exactly when rhs is non-null, like ShowListPresent, and the lists are not
		/// compared.
		/// </summary>
		public bool ShowListPresentCheck( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return true;
		}

		/// <summary>
		/// Gives the same result as ShowListPresentCheck, as do the two methods that follow.
		/// </summary>
		public bool ShowListNonNull( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return true;
		}

		public bool ShowListNonNullCheck( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return true;
		}

		public bool ShowListValidCheck( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return true;
		}

		public bool ShowListNeverMatches( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return false;
		}

		public bool ShowListNeverChanged( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			return false;
		}

		public bool IsShowListSame( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			return true;
		}

		public bool ShowListCheckAlwaysTrue( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			return true;
		}

		public bool ShowListAlwaysSame( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			return true;
		}

		public bool ShowListAlwaysValid( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			return true;
		}

		public bool ShowListAlwaysPass( ref P_Show_INFO _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			return true;
		}

	}
	 [ Serializable ]		// p_Show_PCard_Open_REQ
	public partial class P_Show_PCard_Open_REQ : pk_encoder
	{
		/// <summary>
		/// A plain uint, written without a cast, unlike the enum-typed flags in the other packets.
		/// </summary>
		public uint btnFlag = 0;
		public PokerMessages.P_PCard rPCards;

	//==============================================================================
		public override bool WriteContent( ArrayList __buff__ )
		{
			// Writes btnFlag and then the card block's bytes. rPCards must be assigned before this
			// is called, since its WriteContent is called on it directly.
			if (!pk_encoder.write_uint( __buff__, btnFlag))
			{
				return false;
			}
			if (!rPCards.WriteContent( __buff__ ))
			{
				return false;
			}
			return true;
		}

		public bool OpenReqBtnCardsNeverTrue( ref P_Show_PCard_Open_REQ _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (btnFlag != _rhs.btnFlag) return false;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return false;
			return false;
		}

		public bool OpenReqBtnNullTrue( ref P_Show_PCard_Open_REQ _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (btnFlag != _rhs.btnFlag) return true;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

		public bool OpenReqBtnCardsChanged( ref P_Show_PCard_Open_REQ _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (btnFlag != _rhs.btnFlag) return true;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return false;
			return true;
		}

	}
	 [ Serializable ]		// p_Show_PCard_Open_CMD
	public class P_Show_PCard_Open_CMD : pk_encoder
	{
		/// <summary>
		/// The only payload field, so the packet's content bytes are exactly the card block's
		/// bytes.
		/// </summary>
		public PokerMessages.P_PCard rPCards;

		/// <summary>
		/// This is a PK_STRUCT packet, unlike the PK_LIST packets above. The card block is
		/// allocated up front so that ReadContent can fill it directly.
		/// </summary>
		public P_Show_PCard_Open_CMD()
		{
			_pk_type = _e_packet_type.Etc;
			set ( PokerPackets3.Show_PCard_Open_CMD );
			rPCards = new PokerMessages.P_PCard();
		}

		/// <summary>
		/// Returns true only when rhs is non-null and IsEquivalentTo reports that the two card
		/// blocks match. A null rhs or differing cards give false.
		/// </summary>
		public bool OpenCmdCardsUnchanged( ref P_Show_PCard_Open_CMD rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (!rPCards.IsEquivalentTo( ref rhs.rPCards, verbose)) return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same results as OpenCmdCardsUnchanged.
		/// </summary>
		public bool OpenCmdCardsChanged( ref P_Show_PCard_Open_CMD rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (!rPCards.IsEquivalentTo( ref rhs.rPCards, verbose)) return false;
			}
			return true;
		}

		/// <summary>
		/// Gives the same results as OpenCmdCardsUnchanged.
		/// </summary>
		public bool OpenCmdCardsMatch( ref P_Show_PCard_Open_CMD rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( false );
			else
			{
				if (!rPCards.IsEquivalentTo( ref rhs.rPCards, verbose)) return false;
			}
			return true;
		}

	//==============================================================================
		public override bool WriteContent( ArrayList __buff__ )
		{
			if (!rPCards.WriteContent( __buff__ ))
			{
				return false;
			}
			return true;
		}
	//==============================================================================
		public override bool ReadContent( byte[] __buff__, ref int __index__ )
		{
			// The card block reads from the index passed in and advances it, so the caller's index
			// ends just past the cards.
			if (!rPCards.ReadContent( __buff__, ref __index__ ))
			{
				return false;
			}
			// A card block that moves the index past the buffer length makes the whole command
			// fail.
			if (__buff__.Length < __index__)	return false;
			return true;
		}

		/// <summary>
		/// The inverse of OpenCmdCardsUnchanged: true for a null rhs or differing cards, and false
		/// only when the cards match.
		/// </summary>
		public bool OpenCmdCardsNullDiffer( ref P_Show_PCard_Open_CMD rhs, bool verbose = default )
		{
			if ( null == rhs)
				return ( true );
			else
			{
				if (!rPCards.IsEquivalentTo( ref rhs.rPCards, verbose)) return true;
			}
			return false;
		}

		public bool OpenCmdCardsNeverChanged( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return false;
			return false;
		}

		public bool OpenCmdCardsAlwaysTrue( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

		public bool OpenCmdCardsValid( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

		public bool OpenCmdCardsPresent( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return false;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

		public bool OpenCmdCardsNullTrue( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

		public bool OpenCmdCardsNullTrueCheck( ref P_Show_PCard_Open_CMD _rhs, bool verbose = default  )
		{
			if(null == _rhs)
				return true;
			if (!rPCards.IsEquivalentTo( ref _rhs.rPCards, verbose)) return true;
			return true;
		}

	}
}
