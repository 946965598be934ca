using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Contexts;

namespace RALVEREL.CyveRel.NickName.Change
{
    /// <summary>
    /// These fields are assigned in the Unity inspector, and nothing shown here assigns them in
    /// code.
    /// </summary>
    public class ChangeNickNamePanel : PanelBase<NicknameChangeViewModel>
    {
        #region InspectorFields

        [SerializeField]
        private Button _changeButton;

        [SerializeField]
        private Button _needMembershipButton;

        [SerializeField]
        private Button _needDiamondButton;

        /// <summary>
        /// Headers only group the fields in the inspector and have no runtime effect.
        /// </summary>
        [Header("GO")]
        [SerializeField]
        private GameObjectWrapper _changeButtonGo;

        [SerializeField]
        private GameObjectWrapper _needMembershipButtonGo;

        [SerializeField]
        private GameObjectWrapper _needDiamondButtonGo;

        [SerializeField]
        private GameObjectWrapper _limitTimeButtonGo;

        [SerializeField]
        private GameObjectWrapper _needMembershipGo;

        [SerializeField]
        private GameObjectWrapper _needDiamondGo;

        [SerializeField]
        private GameObjectWrapper _limitTimeGo;

        [Header("Text")]
        [SerializeField]
        private InputField _nickNameInput;

        [SerializeField]
        private Text _availableDiamondText;

        [SerializeField]
        private Text _costDiamondText;

        [SerializeField]
        private Text _timeLimitText;

        [SerializeField]
        private Text _needMembershipText;

        #endregion InspectorFields

        /// <summary>
        /// Runs the base handler first, then resets the selection to 0 every time new data is set.
        /// </summary>
        protected override void ApplyDataContext(NicknameChangeViewModel data)
        {
            base.ApplyDataContext(data);

            SelectedIndex = 0;
        }
    }
}
