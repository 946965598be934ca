/*
 * Draws a table's seat layout from a detail update message. Dealer and blind icons go into
 * _blind_pos slots and each listed user into a Waiting_Player slot, both indexed by seat number.
 * Awake collects the player slots once; SetDisp hides all slots and then shows only what the
 * message carries.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Table_Seat_Waiting_Player : MonoBehaviour
    {
        [SerializeField] Image[] _blind_pos = null;

        Waiting_Player[] _players;



        private void Awake()
        {
            // Includes inactive children, which is needed because Clear deactivates them; the
            // array follows hierarchy order, so the n-th Waiting_Player found serves seat n.
            _players = transform.GetComponentsInChildren<Waiting_Player>(true);
        }

        void Clear()
        {
            if (_players != null)
            {
                for (int i = 0; i < _players.Length; i++)
                {
                    if (UnityExtensions.IsValid(_players[i]))
                        _players[i].gameObject.SetActive(false);
                }
            }

            if (_blind_pos != null)
            {
                for (int i = 0; i < _blind_pos.Length; i++)
                {
                    if (UnityExtensions.IsValid(_blind_pos[i]))
                        _blind_pos[i].gameObject.SetActive(false);
                }
            }
        }


        public void SetDisp(bool isMultiDay, int logic, ClubPackets3.P_Club_RG_Detail_Update_INFO message)
        {
            Clear();

            // A negative seat number means no such position and is skipped.
            if (0 <= message.dealer_seat)
            {
                SetDispSeatDealer(message.dealer_seat);
            }

            if (0 <= message.sb_seat)
            {
                // An SB on the dealer's seat is not drawn, leaving the dealer icon; for dealer 2
                // and SB 2 only the dealer icon shows in slot 2. BB is drawn afterwards, so a BB
                // on the dealer's seat replaces that sprite.
                if (message.sb_seat != message.dealer_seat)
                    SetDispSeatSB(message.sb_seat);
            }

            if (0 <= message.bb_seat)
            {
                SetDispSeatBB(message.bb_seat);
            }

            for (int i = 0; i < message.list.Count; i++)
            {
                ClubPackets._s_table_view_user_data data = message.list[i];
                if (data != null)
                {
                    Waiting_Player p;
                    // Users whose seat has no matching slot are skipped rather than failing.
                    if (GetPlayer(data.seat, out p))
                    {
                        p.SetDisp(isMultiDay, logic, data);
                        p.gameObject.SetActive(true);
                    }
                }
            }
        }



        bool GetPlayer(int index, out Waiting_Player rPlayer)
        {
            rPlayer = null;
            // The array is null when Awake has not run; a seat at or past the slot count, e.g.
            // seat 9 with 9 slots, returns false.
            if (_players == null || _players.Length <= index)
            {
                return false;
            }

            rPlayer = _players[index];
            return null != rPlayer;
        }

        void SetDispSeatBB(int index)
        {
            if (_blind_pos == null || _blind_pos.Length <= index)
            {
                return;
            }
            _blind_pos[index].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_BB");
            _blind_pos[index].gameObject.SetActive(true);
        }

        void SetDispSeatDealer(int index)
        {
            if (_blind_pos == null || _blind_pos.Length <= index)
            {
                return;
            }
            _blind_pos[index].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_dealer");
            _blind_pos[index].gameObject.SetActive(true);
        }

        void SetDispSeatSB(int index)
        {
            if (_blind_pos == null || _blind_pos.Length <= index)
            {
                return;
            }
            _blind_pos[index].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_SB");
            _blind_pos[index].gameObject.SetActive(true);
        }
    }
}
