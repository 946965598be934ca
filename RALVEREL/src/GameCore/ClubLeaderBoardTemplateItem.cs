/*
 * Shows one row of a club template list and handles its create and delete buttons. SetDisp fills
 * the labels from a cell entry and stores the club and template numbers. Both button handlers send
 * their network requests with those stored numbers, so SetDisp must run before a click. Otherwise
 * the requests go out with the default zeros. Create shows a network wait popup and then requests
 * the template view. Delete first asks a Yes/No question and sends the delete request only on Yes.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ClubLeaderBoardTemplateItem : MonoBehaviour
    {
        /* 생성버튼       */ [SerializeField] Button _createButton;
        /* 삭제버튼       */ [SerializeField] Button _deleteButton;
        /* 타이틀텍스트    */ [SerializeField] Text _titleText;
        /* 가맹리그        */ [SerializeField] GameObject _unionGo;
        /* 경기종류        */ [SerializeField] Text _tourText;
        /* 게임리스트       */ [SerializeField] Text _gameText;
        /* 바이인         */ [SerializeField] Text _buyInText;
        /* 총상금          */ [SerializeField] GGMultiCurrencyClub _totalPrize;
        /* 클럽번호        */ int _clubNo;
        /* 템플릿 번호     */ int _templateNo;

        /// <summary>
        /// Listeners are added once here, so a row that is later refilled through SetDisp keeps a
        /// single listener per button.
        /// </summary>
        private void Start()
        {
            BindButtons();
        }

        private void BindButtons()
        {
            _createButton.onClick.AddListener(createOnClick);
            _deleteButton.onClick.AddListener(OnClickDelete);
        }
        private void createOnClick()
        {
            // The wait popup opens before the request is sent, and the string is passed to the
            // popup manager as a tag.
            Singleton2<PopupManager3>.Instance.ShowNetworkWait(NetworkWaitPopup.WaitPopupType.None, "OnClickCreate");

            NetworkHub.Sender.GetClubTlbTemplateView(_clubNo, _templateNo);
        }
        private void OnClickDelete()
        {
            // 지움 여부 문의
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                                    Singleton2<LocalizationManager>.Instance.Translate("title_delete_template"),
                                    Singleton2<LocalizationManager>.Instance.Translate("msg_delete_template"),
                                    Singleton2<LocalizationManager>.Instance.Translate("btn_delete"),
                                    Singleton2<LocalizationManager>.Instance.Translate("btn_cancel"),
                                    DeleteOnClickAnswer,
                                    null,
                                    SizeCategory.Small,
                                    PopupCode.Common);
        }
        /// <summary>
        /// Only Yes sends the delete request; No or Unknown closes with no further action.
        /// </summary>
        private void DeleteOnClickAnswer(YesNoUnknown result, object param)
        {
            if (result == YesNoUnknown.Yes)
                NetworkHub.Sender.DeleteClubTlbTemplate(_clubNo, _templateNo);
        }

        public void SetDisp(ClubLeaderBoardTemplateScroll.ClubEntry cellData)
        {
            // A null entry returns before any field is touched, so the row keeps its previous
            // labels and numbers.
            if (cellData is null)
                return;

            var m = cellData.data;

            _clubNo = cellData.clubNo;
            _templateNo = cellData.data.tmp_no;
            _titleText.text = m.title;
            // The union marker is shown only when the entry's is_union flag is set.
            _unionGo.SetActive(m.is_union);

            _tourText.text = PokerGameExtensions.GetTourFilterLabel(m.tour_ty);
            _gameText.text = PokerGameExtensions.JoinGameNames(m.game_list);

            // The buy-in is shown as a "start ~ end" range, and both ends use the club chip format
            // for this row's club.
            _buyInText.text = $"{NumberFormatting.FormatClubChip(_clubNo, m.buyin_start, ScalingMode.Auto)} ~ {NumberFormatting.FormatClubChip(_clubNo, m.buyin_end, ScalingMode.Auto)}";

            // Passes the chip amount and the membership and merchandise counts to the
            // multi-currency display.
            _totalPrize.SetDisp(_clubNo, m.total_prize_chip_amount, m.total_prize_membership_cnt, m.total_prize_merchandise_cnt);
        }
    }
}
