/*
 * Displays one credit transfer record in a scrolling list: the manager's avatar, the record time
 * shifted to a given offset, the chip amount and a direction arrow. The scroll list calls SetDisp
 * with a RecordData that carries the club number, the trade entry and a timezone offset in
 * minutes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubUnionGrantCreditRecodeMemberItem : LobbyClubUnionGrantCreditRecodeScroll.Item
    {
        [SerializeField] private UIAvatar _avatarUnionUi;
        [SerializeField] private Text _unionMemberRecordDateText;
        [SerializeField] private Text _unionMemberRecordChipsText;
        [SerializeField] private GameObject _rightArrow;
        [SerializeField] private GameObject _leftArrow;

        public override void SetDisp(LobbyClubUnionGrantCreditRecodeScroll.RecordData data)
        {
            // A null record leaves the item showing whatever it last displayed.
            if (data == null) return;
            
            var clubNo = data.clubNo;
            var tradeData = data.data;
            var timeZoneMinute = data.timeZoneMinute;
            
            // Every avatar field is read from tradeData.manager, so that object must be non-null
            // whenever the avatar is assigned.
            if (UnityExtensions.IsValid(_avatarUnionUi))
            {
                _avatarUnionUi.SetProfileImage(new ProfileImage(tradeData.manager, tradeData.manager.user_membership));
                _avatarUnionUi.SetNickName(tradeData.manager.user_name);
                _avatarUnionUi.SetCountryCode(tradeData.manager.country_code);
                _avatarUnionUi.SetUid(tradeData.manager.user_id);
            }                
                
            if (_unionMemberRecordDateText)
            {
                // Converts the Unix date using the minute offset, formats it to seconds and then
                // appends the matching UTC offset label.
                _unionMemberRecordDateText.text = TimeHelpers.WithUtcOffsetLabel(
                    TimeHelpers.ToDateTimeSecondsString(
                        TimeHelpers.UnixToDateTimeWithOffset(tradeData.date, timeZoneMinute, true)),
                    timeZoneMinute);
            }
                
            if (_unionMemberRecordChipsText)
            {
                // The trade type is passed inverted: send_out becomes claim_back and any other
                // type becomes send_out, so the formatter receives the opposite of the recorded
                // action.
                _unionMemberRecordChipsText.text = 
                    NumberFormatting.FormatSendOutDelta(clubNo, 
                        tradeData.trade_ty == TransferAction2.send_out ? TransferAction2.claim_back : TransferAction2.send_out,
                        tradeData.change_balance);
            }

            // Exactly one arrow is active: the right arrow for send_out and the left arrow for
            // every other trade type.
            _rightArrow.SetActive(tradeData.trade_ty == TransferAction2.send_out);
            _leftArrow.SetActive(tradeData.trade_ty != TransferAction2.send_out);
        }
    }
}
