/*
 * Fills one row of the tournament prize player list, in which each slot pairs an avatar widget
 * with a name text. A null row, or a row with no data, hides every avatar and clears every name.
 * Otherwise each slot is filled from the entry with the same index, or hidden and cleared when
 * that entry is null.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL {
	public class TournamentPrizePlayerItem : MonoBehaviour {
		[SerializeField] private UIAvatar[] _avatarUi;
		[SerializeField] private Text[] _playerNameTexts;
		
		public void SetDisp(RALVEREL.TournamentPrizePlayerScroll.PrizeRowData rowData) {
			if (rowData == null || rowData.data == null) {
				foreach (var avatar in _avatarUi) {
					avatar.gameObject.SetActive(false);
				}
				foreach (var playerName in _playerNameTexts) {
					playerName.text = string.Empty;
				}
			} else {
				// The loop is bounded by _avatarUi.Length and also indexes rowData.data and
				// _playerNameTexts. Both of those must therefore have at least as many elements as
				// _avatarUi.
				for (int i = 0; i < _avatarUi.Length; i++) {
					var data = rowData.data[i];
					if (data != null) {
                        if (!_avatarUi[i].gameObject.activeSelf) {
                            _avatarUi[i].gameObject.SetActive(true);
                        }

                        // A suffix is added only for entry numbers above 2. For example, entry_no
                        // 3 gives "[3]", while 1 or 2 gives no suffix.
                        var entryNo = data.entry_no > 2 ? $"[{data.entry_no}]" : string.Empty;
                        if (UnityExtensions.IsValid(_avatarUi[i])) {
                            _avatarUi[i].SetProfileImage(new ProfileImage(data.avatar, data.user_membership));
							_avatarUi[i].SetNickName(data.nickname);
							_avatarUi[i].SetCountryCode(data.country_code);
						}
                        // The name text gets the nickname plus any entry suffix, shortened by
                        // SetTextTruncated.
                        UiTextHelpers.SetTextTruncated(_playerNameTexts[i], data.nickname + entryNo);
                    } else {
                        _avatarUi[i].gameObject.SetActive(false);
						_playerNameTexts[i].text = string.Empty;
					}
				}
			}
		}
	}
}
