/*
 * Drives a per-table reserve checkbox that pre-selects a fold or check-fold choice. Each method
 * that resolves the table uses the input controller's key and returns if no table is found, so
 * SetInputController must run first; the check state and reserve type live in ReserveInfoManager
 * under the table's index. Click handlers change that state, relabel the box and report the choice
 * to the server, while the round-end handlers report a final value, clear the stored data and hide
 * the box.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ReserveControls : MonoBehaviour
    {
        [SerializeField] private GGCheckBox _reserve_cb;

        private NHPLOInputController _inputController;

        public void SetInputController(NHPLOInputController ctrl)
        {
            _inputController = ctrl;
        }

        public void OnClick()
        {
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            // Inverts the stored check; for example a stored FOLD left unchecked becomes checked,
            // is relabelled as fold and FOLD is sent, while unchecking sends FoldType.none.
            bool b = !FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gi.GCIndex);
            SetButtonState(FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex), b);
            NetworkHub.Sender.SaveSelectReserve(_inputController.GetGCKey(), b == false ? FoldType.none : FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex));
        }

        public void SetReserve(bool isOn, FoldType reserveType = FoldType.none)
        {
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            if (isOn == false)
            {
                FSMonoSingleton<ReserveInfoManager>.Instance.InitData(gi.GCIndex);
                _reserve_cb.gameObject.SetActive(false);
                return;
            }

            // The box starts checked only if the stored type matches the requested one and was
            // checked; otherwise the new type is stored unchecked.
            SetButtonState(reserveType, FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex) == reserveType ? FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gi.GCIndex) : false);
            _reserve_cb.gameObject.SetActive(true);
        }

        public void HideReserve()
        {
            _reserve_cb.gameObject.SetActive(false);
        }

        public void OnFoldClick()
        {
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            bool b = !FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gi.GCIndex);
            SetButtonState(FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex), b);
            // Same as OnClick except that unchecking sends FOLD rather than FoldType.none.
            NetworkHub.Sender.SaveSelectReserve(_inputController.GetGCKey(), b == false ? FoldType.FOLD : FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex));
        }

        public void SetButtonState(FoldType reserveType, bool isCheck)
        {
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            if (reserveType == FoldType.FOLD)
            {
                _reserve_cb.InitData(Singleton2<LocalizationManager>.Instance.Translate("btn_action_fold"), isCheck);
            }
            else
            {
                _reserve_cb.InitData(Singleton2<LocalizationManager>.Instance.Translate("btn_action_checkfold"), isCheck);
            }


            // Stores the type and check so later clicks and SetReserve read the state just shown.
            FSMonoSingleton<ReserveInfoManager>.Instance.SetCheck(gi.GCIndex, reserveType, isCheck);
        }

        public void OnReserveToggled()
        {
            bool isCheck = true;
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            // Unlike OnClick this does not invert: b equals the stored check, so the box is
            // relabelled and the current choice is sent again.
            bool b = FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveCheck(gi.GCIndex) == isCheck;
            SetPlayerButtonState(FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex), b);
            NetworkHub.Sender.SaveSelectReserve(_inputController.GetGCKey(), b == false ? FoldType.none : FSMonoSingleton<ReserveInfoManager>.Instance.GetReserveType(gi.GCIndex));
        }

        public void OnRoundEnd()
        {
            if (!_reserve_cb.gameObject.activeSelf) return;

            // Clears the server-side selection only when the box is still checked, then resets
            // local state.
            if (_reserve_cb.IsCheck())
            {
                NetworkHub.Sender.SaveSelectReserve(_inputController.GetGCKey(), FoldType.none);
            }

            SetReserve(false);
        }

        public void ShowReserve()
        {
            _reserve_cb.gameObject.SetActive(true);
        }

        public void SetPlayerButtonState(FoldType reserveType, bool isCheck)
        {
            var gi = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_inputController.GetGCKey());
            if (gi == null) return;

            // Uses different label keys from SetButtonState but stores the state the same way.
            if (reserveType == FoldType.FOLD)
            {
                _reserve_cb.InitData(Singleton2<LocalizationManager>.Instance.Translate("player_no"), isCheck);
            }
            else
            {
                _reserve_cb.InitData(Singleton2<LocalizationManager>.Instance.Translate(""), isCheck);
            }

            FSMonoSingleton<ReserveInfoManager>.Instance.SetCheck(gi.GCIndex, reserveType, isCheck);
        }

        public void OnRoundEndFold()
        {
            if (!_reserve_cb.gameObject.activeSelf) return;

            if (_reserve_cb.IsCheck())
            {
                // Sends FOLD instead of FoldType.none; the FOLD passed to SetReserve has no effect
                // because the off path ignores the type.
                NetworkHub.Sender.SaveSelectReserve(_inputController.GetGCKey(), FoldType.FOLD);
            }

            SetReserve(false, FoldType.FOLD);
        }
    }
}
