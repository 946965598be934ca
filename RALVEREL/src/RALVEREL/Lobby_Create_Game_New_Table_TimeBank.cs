/*
 * Time bank section of the create-table panel. It shows three time bank numbers read from the
 * parent panel and forwards toggle clicks and option-popup clicks to that parent. The component
 * never changes _used_by_on itself. The three click handlers ask the parent to switch to the
 * opposite of the current value. The four redraw methods show whatever value is set. OnEnable runs
 * InitDisplay, so each activation redraws from the current parent values.
 */
using UnityEngine;
using UnityEngine.UI;


namespace RALVEREL
{
    public class Lobby_Create_Game_New_Table_TimeBank : MonoBehaviour
    {
        /// <summary>
        /// Owns the time bank values and handles every change request; calls made through it throw
        /// when it is unassigned.
        /// </summary>
        [SerializeField] private Lobby_Create_Game_New_Table_Panel_Base parent = null;

        [SerializeField] private ToggleEffect2 _toggle = null;
        [SerializeField] private Text _start_secs_text = null;
        [SerializeField] private Text _after_hands_text = null;
        [SerializeField] private Text _after_add_secs_text = null;

        /// <summary>
        /// Defaults to true, so the first enable fills the info texts.
        /// </summary>
        public bool _used_by_on = true;

        //------------------------------------------------------------------------------
        public void OnToggleClickUseTimeBank()
        {
            // All three click handlers send the same request, the inverse of the current flag. The
            // flag only changes if the parent sets it.
            parent.ChangeTimeBankToggle(!_used_by_on);
        }

        //------------------------------------------------------------------------------
        public void OnTimeBankToggled()
        {
            parent.ChangeTimeBankToggle(!_used_by_on);
        }

        //------------------------------------------------------------------------------
        public void OnTimeBankToggleRequested()
        {
            parent.ChangeTimeBankToggle(!_used_by_on);
        }

        //------------------------------------------------------------------------------
        public void SyncToggleDisplay()
        {
            // When the flag is false, the three texts are not cleared and keep whatever they last
            // showed.
            _toggle.SetSelect(_used_by_on);

            if (_used_by_on == true)
                DisplayInfo();
        }

        //------------------------------------------------------------------------------
        public void InitDisplay()
        {
            // Same work as SyncToggleDisplay; called from OnEnable.
            _toggle.SetSelect(_used_by_on);

            if (_used_by_on == true)
                DisplayInfo();
        }

        //------------------------------------------------------------------------------
        public void RefreshToggleState()
        {
            _toggle.SetSelect(_used_by_on);

            if (_used_by_on == true)
                DisplayInfo();
        }

        //------------------------------------------------------------------------------
        public void ApplyToggleSelection()
        {
            _toggle.SetSelect(_used_by_on);

            if (_used_by_on == true)
                DisplayInfo();
        }

        //------------------------------------------------------------------------------
        // DisplayInfo()...
        //------------------------------------------------------------------------------
        public void DisplayInfo()
        {
            // Start seconds and added seconds share the "label_action_sec1" format, and hands use
            // "label_hands2". Each format is filled through its {0} slot.
            _start_secs_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), Get_TimeBankStart_Secs());
            _after_hands_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_hands2"), Get_TimeBankAfter_Hands());
            _after_add_secs_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_action_sec1"), Get_TimeBankAfter_AddSecs());
        }

        //------------------------------------------------------------------------------
        private int Get_TimeBankStart_Secs()
        {
            // Reads the parent field on every call, so the display always matches the parent's
            // current value.
            return parent._time_bank_start_secs;
        }

        //------------------------------------------------------------------------------
        private int Get_TimeBankAfter_Hands()
        {
            return parent._time_bank_after_hands;
        }

        //------------------------------------------------------------------------------
        private int Get_TimeBankAfter_AddSecs()
        {
            return parent._time_bank_after_add_secs;
        }

        //------------------------------------------------------------------------------
        public void OnClickOptPopup(int type)
        {
            // Types 0, 1 and 2 open the start-seconds, after-hands and added-seconds popups; any
            // other value does nothing.
            if (type == 0)
            {
                parent.ShowFilterPopup_TimeBankStartSecs();
            }
            else if (type == 1)
            {
                parent.ShowFilterPopup_TimeBankAfterHands();
            }
            else if (type == 2)
            {
                parent.ShowFilterPopup_TimeBankAfterAddSecs();
            }
        }

        //------------------------------------------------------------------------------
        // OnEnable()...
        //------------------------------------------------------------------------------
        void OnEnable()
        {
            // Runs on every activation, so reopening the section refreshes toggle and texts.
            InitDisplay();
        }
    }
}
