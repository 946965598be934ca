/*
 * Fills one inbox row from an InBoxClubScroll.ClubItemModel. The sender type picks which of the
 * club image, avatar or union logo is shown and where the sender name comes from. The date, title
 * and message text are then filled in from the item's data.
 */
namespace RALVEREL
{
	using System;
	using UnityEngine;
	using UnityEngine.UI;

	public class InBoxClubItem : MonoBehaviour
	{
		[SerializeField]
		private GameObject _unionLogo;
		[SerializeField]
		private GameObject _club_obj;
		[SerializeField]
		private ClubImage _club_img; // 사설방 로고
		[SerializeField]
		private GameObject _avata_obj;
		[SerializeField]
		private UIAvatar _avatarUi;
		[SerializeField]
		private Text _from_text; // 보낸 사람 이름
		[SerializeField]
		private Text _date_text; // 보낸 날짜
		[SerializeField]
		private Text _title_text; // 제목 Text
		[SerializeField]
		private Text _msg_text; // 메세지

		public void SetDisp(InBoxClubScroll.ClubItemModel item)
		{
			// A null item returns at once, so the row keeps whatever it showed last.
			if (item == null)
			{
				return;
			}

			var data = item.data;

			// Each branch turns on exactly one of the club, avatar and union-logo objects and
			// turns the other two off.
			if (MessageSender.club == data.sender_ty) // CLUB
			{
				_club_obj.SetActive(true);
				_avata_obj.SetActive(false);
				_unionLogo.SetActive(false);
				if(_club_img.IsValid())
					_club_img.SetClubImage(0, data.img); //CLUB Image
				_from_text.text = data.name; //CLUB Name
			}
			else if (MessageSender.system == data.sender_ty) // 공지방 = GG로고
			{
				_club_obj.SetActive(false);
				_avata_obj.SetActive(true);
				_unionLogo.SetActive(false);
				if (_avatarUi.IsValid())
					_avatarUi.SetProfileImage(new ProfileImage("ggi_alrano_inbox_icon", TicketTier.none));
				_from_text.text = "AlraNo";
			}
			else if (MessageSender.send_union == data.sender_ty) // 명예의전당(연합우승) = GG로고
			{
				_club_obj.SetActive(false);
				_avata_obj.SetActive(false);
				_unionLogo.SetActive(true);


				_from_text.text = data.name; //CLUB Name
			}
			else // 기타는 전부 개인 아이콘으로 처리
			{
				_club_obj.SetActive(false);
				_avata_obj.SetActive(true);
				_unionLogo.SetActive(false);
				if (_avatarUi.IsValid())
				{
					_avatarUi.SetProfileImage(new ProfileImage(data.img, data.user_membership));
					_avatarUi.SetNickName(data.name);
				}

				_from_text.text = data.name;
			}

			// The Unix time is turned into a local date before it is formatted.
			_date_text.text = TimeHelpers.ToDateTimeSecondsString(TimeHelpers.UnixToLocalDate(data.time, false));

			// If TryGetInboxText fails, the title and message texts keep their previous values and
			// no layout rebuild happens.
			if (NumberFormatting.TryGetInboxText(data, out var title, out var msg))
			{
				_title_text.text = title;
				switch (data.string_code)
				{
					case 385:
						var msgArr = msg.Split(Environment.NewLine);
						if (msgArr.Length < 3)
							_msg_text.text = msg;
						else
						{
							msgArr[2] = _msg_text.TruncateToWidth(msgArr[2], "...");
							_msg_text.text = string.Join(Environment.NewLine, msgArr);
						}
						break;

					case 402: 
						var msgArr2 = msg.Split(Environment.NewLine);
						if (msgArr2.Length < 3)
							_msg_text.text = msg;
						else
						{
							msgArr2[2] = _msg_text.TruncateToWidth(msgArr2[2], "...");
							_msg_text.text = string.Join(Environment.NewLine, msgArr2);
						}
						break;
					default:
						_msg_text.text = msg;
						break;
				}
				// The layout is rebuilt at once so the row's size matches the new message text in
				// this frame.
				LayoutRebuilder.ForceRebuildLayoutImmediate(_msg_text.rectTransform);
			}
		}
	}
}
