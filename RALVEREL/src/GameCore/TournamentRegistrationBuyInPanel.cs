/*
 * Shows the cost check before tournament registration. ResDataInfo passes each packet to the base
 * view, and for a pre-registration response it calls SetDisp. SetDisp stores the packet and shows
 * the total buy-in or a freeroll label, the club balance, one of three info messages and the
 * ticket row. Confirm is enabled only when the player can pay. Init sets the base index and the
 * truncated tournament name.
 */
using tortenia;
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentRegistrationBuyInPanel : BaseView
    {
        [SerializeField]
        private Button _confirmButton;
        [SerializeField]
        private Text _nameText;
        [SerializeField]
        private Text _buyinText;
        [SerializeField]
        private Text _availableBalanceText;
        [SerializeField]
        private GameObject[] _infoMsgsObj;

        [SerializeField]
        private Text _ticketCountText;

        [SerializeField]
        private GameObject _ticketGo;

        #region private field
        private P_MTT_Registration_Before_RES _pk;
        #endregion

        #region public function
        public void Init(int index, string name)
        {
            base.Init(index);

            if (UnityExtensions.IsValid(_nameText))
            {
                UiTextHelpers.SetTextTruncated(_nameText, name);
            }
        }
        #endregion // public function

        #region private function
        private void SetDisp(P_MTT_Registration_Before_RES pk)
        {
            _pk = pk;

            // Total cost is buy-in plus fee plus bounty chips, e.g. 100 + 10 + 20 = 130; a total
            // of zero or less shows the freeroll label.
            long fee = _pk.buyin + _pk.Fee + _pk.bounty_chip;
            if (UnityExtensions.IsValid(_buyinText))
            {
                _buyinText.text = fee <= 0
                    ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"))
                    : NumberFormatting.FormatClubChip(_pk.club_no, fee, ScalingMode.Auto);
            }

            if (UnityExtensions.IsValid(_availableBalanceText))
            {
                _availableBalanceText.text =
                    NumberFormatting.FormatClubChip(_pk.club_no, _pk.club_balance, ScalingMode.Auto);
            }

            // A shortage needs both too little balance and no tickets: a balance of 50 against 130
            // with one ticket is not a shortage.
            bool isShortage = _pk.club_balance < fee && pk.ticket_cnt == 0;
            // All three messages are hidden first, so a non-empty array must hold at least three
            // entries. Index 1 marks a shortage, index 2 held tickets, and index 0 a non-club or
            // non-SNG event.
            if (_infoMsgsObj.Length > 0)
            {
                _infoMsgsObj[0].SetActive(false);
                _infoMsgsObj[2].SetActive(false);
                _infoMsgsObj[1].SetActive(false);
                if (!isShortage)
                {
                    if(pk.ticket_cnt > 0)
                        _infoMsgsObj[2].SetActive(true);
                    
                    if(_pk.club_no == 0 || !PokerGameExtensions.IsSngTable(_pk.SiNumber))
                        _infoMsgsObj[0].SetActive(true);
                }
                else
                    _infoMsgsObj[1].SetActive(true);
            }


            if (UnityExtensions.IsValid(_confirmButton))
            {
                _confirmButton.interactable = !isShortage;
            }
            
            // The ticket row appears only for non-SNG tables. It is grey with a get-tickets prompt
            // at zero tickets, otherwise white with the count.
            if (!PokerGameExtensions.IsSngTable(_pk.SiNumber))
            {
                _ticketCountText.color = pk.ticket_cnt == 0 ? new Color(0.6f, 0.6f, 0.6f) : Color.white;
                _ticketCountText.text = pk.ticket_cnt == 0 ? Singleton2<LocalizationManager>.Instance.Translate("msg_get_tickets")
                    : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_x_tickets"), pk.ticket_cnt);
                _ticketGo.SetActive(pk.ticket_cnt > 0);
                _ticketCountText.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                _ticketCountText.transform.parent.gameObject.SetActive(false);	
            }
        }
        #endregion // private function
        #region VIEW EVENT HANDLER
        public override void ResDataInfo(pk_encoder packet)
        {
            base.ResDataInfo(packet);
            if (packet is P_MTT_Registration_Before_RES pres)
            {
                SetDisp(pres);
            }
        }
        #endregion // VIEW EVENT HANDLER
    }
}
