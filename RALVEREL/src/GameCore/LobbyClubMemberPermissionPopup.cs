/*
 * Shows one club member's menu permissions as a list of toggle rows and sends the edited set back
 * to the server. ShowPopup reads the club number, member user number and member role from
 * `_vParam`, fills the heading texts from the role and requests the permission list. The response,
 * which arrives through ResDataInfo, becomes `_datas` and is drawn into pooled rows. Each toggle
 * change compares every row with `_datas`, and the confirm button is enabled only while they
 * differ. Confirm writes the row states into `_datas`, sends them, and the set response closes the
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubMemberPermissionPopup : FullPopupMonoBehaviour
    {
        [Space, SerializeField]
        private Text _titleText;

        [SerializeField]
        private Text _infoText;

        [Space, SerializeField]
        private GameObject _prefab;
        [SerializeField]
        private Transform _itemParent;

        [Space, SerializeField]
        private Button _buttonConfirm;

        /// <summary>
        /// Dispatches server responses by packet type, and any other packet type is ignored. The
        /// get response redraws the rows, while the set response only closes the popup and does not
        /// re-read the permissions.
        /// </summary>
        public override void ResDataInfo(pk_encoder pk)
        {
            switch (pk)
            {
                case ClubPackets3.P_Club_Member_Detail_MenuPermission_Get_RES res:
                    PermissionsInfo(res);
                    break;
                case ClubPackets3.P_Club_Member_Detail_MenuPermission_Set_RES res:
                    OnClickClose();
                    break;
            }
        }

        /// <summary>
        /// These three values are set in ShowPopup. The club and user numbers are reused by the set
        /// request, while the role only picks the heading texts.
        /// </summary>
        private int _clubNo;
        private long _memberUserNo;
        private string _memberRole;

        /// <summary>
        /// Row pool that grows as needed and never shrinks. While a row is shown, row i edits
        /// `_datas[i]`.
        /// </summary>
        private List<LobbyClubMemberPermissionItem> _items = new List<LobbyClubMemberPermissionItem>();
        /// <summary>
        /// Holds the last list received, and is the baseline that IsChangedCheck compares the rows
        /// against.
        /// </summary>
        private List<ClubPackets.P_Menu_Permission> _datas = new List<ClubPackets.P_Menu_Permission>();

        private void PermissionsInfo(ClubPackets3.P_Club_Member_Detail_MenuPermission_Get_RES items)
        {
            // The response's list is kept by reference, so RequestClubMembersPermission later
            // writes the edited values straight into it.
            _datas = items.datas;

            // Rows are pooled: all are hidden first, and the ones that are reused are shown again
            // below, so a shorter list leaves the extra rows hidden.
            foreach (var item in _items)
            {
                item.SetActive(false);
            }

            // Creates only the missing rows. With 3 rows and 5 entries, 2 rows are added. With 5
            // rows and 3 entries, none are added and rows 3 and 4 stay hidden.
            while (_items.Count < _datas.Count)
            {
                Transform newObj = Instantiate(_prefab).transform;
                // SetParent keeps the world position by default, so the local transform is reset
                // to place the row at the parent's origin with unit scale.
                newObj.SetParent(_itemParent);

                newObj.localPosition = Vector3.zero;
                newObj.localScale = Vector3.one;
                newObj.localRotation = Quaternion.Euler(Vector3.zero);

                LobbyClubMemberPermissionItem item = newObj.GetComponent<LobbyClubMemberPermissionItem>();
                // The listener is attached only when a row is created, so reusing a row never
                // stacks listeners.
                item.OnValueChanged.AddListener(OnToggleValueChanged);
                _items.Add(item);
            }

            for (int i = 0, l = _datas.Count; i < l; i++)
            {
                _items[i].SetActive(true);
                _items[i].Initialize(i, Singleton2<LocalizationManager>.Instance.Translate(_datas[i].menu_name), _datas[i].disable);
            }

            // Re-evaluates the confirm button against the newly received baseline.
            Button_CheckChanged();
        }

        /// <summary>
        /// Confirm is enabled only when there is data and at least one row differs from it.
        /// </summary>
        void Button_CheckChanged()
        {
            // Covers the call from ShowPopup before any list has arrived, and an empty list.
            if ((_datas == null) || (_datas.Count == 0))
            {
                _buttonConfirm.interactable = false;
                return;
            }

            _buttonConfirm.interactable = IsChangedCheck();
        }

        /// <summary>
        /// Copies each row state into `_datas` before sending, so the same list is both the request
        /// payload and the new baseline. The check that follows then disables confirm until another
        /// toggle changes, which stops a second identical send.
        /// </summary>
        private void RequestClubMembersPermission()
        {
            for (int i = 0, l = _datas.Count; i < l; i++)
            {
                _datas[i].disable = _items[i].IsDisabled();
            }
            NetworkHub.Sender.SetClubMemberMenuPermission(_clubNo, _memberUserNo, _datas);

            Button_CheckChanged();
        }

        protected override void Start()
        {
            base.Start();

            // Registered in Start, once per popup instance.
            _buttonConfirm.onClick.AddListener(RequestClubMembersPermission);
        }

        /// <summary>
        /// The toggle value is ignored, because every change triggers a full comparison.
        /// </summary>
        private void OnToggleValueChanged(bool value)
        {
            Button_CheckChanged();
        }

        /// <summary>
        /// Returns at the first row whose state differs. It relies on `_items` having at least
        /// `_datas.Count` rows, which PermissionsInfo ensures.
        /// </summary>
        private bool IsChangedCheck()
        {
            for (int i = 0, l = _datas.Count; i < l; i++)
            {
                if (_datas[i].disable != _items[i].IsDisabled())
                {
                    return true;
                }
            }

            return false;
        }

        public override PopupType2 PopupType => PopupType2.ClubMemberPermission;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            RectTransform rect = transform.GetComponent<RectTransform>();
            if (rect != null)
            {
                // Clears the RectTransform offsets whenever the popup is shown.
                UiTextHelpers.ResetOffsets(rect);
            }

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _memberUserNo = _vParam.GetLong("member_user_no");
            _memberRole = _vParam.GetString("member_role");

            _titleText.text = ClubPermissions.GetPermissionMenuHeading(_memberRole);
            _infoText.text = ClubPermissions.GetPermissionInfoMessage(_memberRole);

            // The rows are drawn only when the matching response reaches ResDataInfo.
            NetworkHub.Sender.GetClubMemberMenuPermission(_clubNo, _memberUserNo);

            // Runs before the response arrives, using whatever `_datas` currently holds. It runs
            // again once the new list is drawn.
            Button_CheckChanged();
            return true;
        }
    }
}
