/*
 * Fetches one club game's summary and its ranking list from the server, then shows them in this
 * panel. SendMain asks for the summary and SendListUpdate asks for ranking rows from a start
 * index. ResDataInfo routes each reply by packet type: summaries go to ResDataMain, which fills
 * the header texts, and ranking replies go to ResDataIdx, which builds the scroll rows. Start
 * loads this category's filter settings and shows the first filter entry.
 */
using System.Collections.Generic;
using UnityEngine;

namespace RALVEREL
{
	// クラブ「データ詳細」パネル
	public class LobbyClubDataDetailPanelSG:LobbyClubDataDetailPanel
	{
		[SerializeField] protected UnityEngine.UI.Text _dateText			;
		[SerializeField] protected UnityEngine.UI.Text _createNickNameText	; // 主催者
		[SerializeField] protected UnityEngine.UI.Text _buyInText			;
		[SerializeField] protected UnityEngine.UI.Text _feeText				;
		[SerializeField] protected UnityEngine.UI.Text _entriesText			; // Entries(人数)
		[SerializeField] protected UnityEngine.UI.Text _totalBuyInText		;
		[SerializeField] protected UnityEngine.UI.Text _totalFeeText		;

		public override void SendListUpdate( int startIdx )
		{
			// _sendDataIdx holds the last requested start index, so asking again for the same page
			// sends nothing.
			if( _sendDataIdx == startIdx ) { return; }

			_sendDataIdx = startIdx;

			// The first request (start 0) asks for one page of rows and later ones ask for three;
			// with a page count of 10 that is 10 rows, then 30.
			NetworkHub.Sender.GetClubDataTgRank(
				_clubNo,
				_tableOptionNo,
				FilterType,
				startIdx,
				( startIdx == 0 ) ? _scroll.GetPageCount() : _scroll.GetPageCount() * 3
			);
		}		

		public override void SendMain()
		{
			NetworkHub.Sender.GetClubTgGame( _clubNo, _tableOptionNo );
		}

		public override void ResDataInfo( tortenia.pk_encoder packet )
		{
			// Each reply type is matched by pattern; a packet of any other type is ignored.
			if( packet as ClubPackets3.P_Club_Data_TG_Game_RES is var gameRes && gameRes != null )
			{
				ResDataMain( gameRes );
			}
			else
			if( packet as ClubPackets3.P_Club_Data_TG_Rank_RES is var rankRes && rankRes != null )
			{
				ResDataIdx( rankRes );
			}
		}		

		protected override void Start()
		{
			base.Start();

			_filter = FilterBuilder.GetFilterInfo( DataCategory.ClubData_SG );
			// This reads the first filter entry, so the filter data must hold at least one entry.
			_filterText.text = _filter.data[0].ToString();
		}

		private void ResDataMain( ClubPackets3.P_Club_Data_TG_Game_RES gameRes )
		{
			_gameTitleText.SetText( gameRes.name );

			// Each optional UI field is checked first, so a panel with some fields unassigned
			// still fills the rest.
			if( _gameState )
			{
				_gameState.SetDisp( (DownloadStatus)gameRes.state );
			}

			if( _dateText )
			{
				// An end_time of 0 means the game has no end yet, so only the start is shown with
				// a trailing "~". In both branches the UTC offset label goes on the last time
				// shown.
				if( gameRes.end_time == 0 )
				{
					_dateText.text = string.Format(
						"{0} ~",
						// 開始時間は「対象のクラブの表示設定」に合わせる
						TimeHelpers.WithUtcOffsetLabel(
							TimeHelpers.ToDateTimeSecondsString(
								TimeHelpers.UnixToDateTimeWithOffset( gameRes.start_time, gameRes.time_zone_minute, true )
							),	
							gameRes.time_zone_minute
					   ) );
				}
				else
				{
					// 終了時間は「対象のクラブの表示設定」に合わせる
					_dateText.text = string.Format(
						"{0} ~ {1}",
						TimeHelpers.ToDateTimeSecondsString(
							TimeHelpers.UnixToDateTimeWithOffset( gameRes.start_time, gameRes.time_zone_minute, true )
						),
						TimeHelpers.WithUtcOffsetLabel(
							TimeHelpers.ToDateTimeSecondsString(
								TimeHelpers.UnixToDateTimeWithOffset( gameRes.end_time, gameRes.time_zone_minute, true )
							),
							gameRes.time_zone_minute
					   ) );
				}
			}

			if( _createNickNameText )
			{
				_createNickNameText.text = string.Format(
					Singleton2<LocalizationManager>.Instance.Translate( "label_create_by_table" ), gameRes.creator_name, gameRes.creator_user_id
				);
			}

			if( _buyInText )
			{
				// A zero or negative buy-in is shown as the freeroll label, not as an amount.
				if( gameRes.buy_in <= 0 ) // 無料（Freeroll 表記）
				{
					_buyInText.text = string.Format(
						Singleton2<LocalizationManager>.Instance.Translate( "label_freeroll" )
					);
				}
				else
				{
					// バイイン
					_buyInText.text = NumberFormatting.FormatClubChip(
						gameRes.club_no, gameRes.buy_in, ScalingMode.Auto
					);
				}
			}

			if( _feeText )
			{
				// フィー
				_feeText.text =  NumberFormatting.FormatClubChip(
					gameRes.club_no, gameRes.fee, ScalingMode.Auto
				);
			}

			// Re-entry totals are added in, so this figure is larger than the plain buy-in sum.
			if( _totalBuyInText )
			{
				// 合計バイイン（リエントリー込み）
				_totalBuyInText.text = NumberFormatting.FormatClubChip(
					gameRes.club_no, gameRes.total_buy_in + gameRes.total_re_entry, ScalingMode.Auto
				);
			}

			if( _entriesText )
			{
				// 人数を桁区切りで表示
				_entriesText.text = string.Format(
					Singleton2<LocalizationManager>.Instance.Translate( "label_autostart_players" ),
					NumberFormatting.FormatGrouped( gameRes.entries )
				);
			}

			if( _totalFeeText )
			{
				// トータルフィー
				_totalFeeText.text = NumberFormatting.FormatClubChip(
					gameRes.club_no, gameRes.total_fee, ScalingMode.Auto
				);
			}
		}

		// ランキングリスト受信
		private void ResDataIdx( ClubPackets3.P_Club_Data_TG_Rank_RES res )
		{
			// A reply from index 0 resets the received count; later replies add to it, so 20 rows
			// and then 60 give 80.
			if( res.s_idx == 0 ) { _recvDataIdx = 0; }
			_recvDataIdx += res.data_list.Count;
			
			var scrollItemParamList = new List<LobbyClubDataDetailScroll.ClubRecord>();
			
			for( var i = 0; i < res.data_list.Count; ++i )
			{
				var data = res.data_list[ i ];

				scrollItemParamList.Add( new LobbyClubDataDetailScroll.ClubRecord()
				{
					orderField		= res.order_field,

					clubNo			= res.club_no,
					winnings		= data.winnings,
					UserInfo		= data.User,
					orderFieldValue	= data.order_field_value
				});
			}
			
			// The total count and start index tell the scroll where to place these rows.
			_scroll.SetDisp( res.total_cnt, res.s_idx, scrollItemParamList );		// データを更新
		}		
	}
}
