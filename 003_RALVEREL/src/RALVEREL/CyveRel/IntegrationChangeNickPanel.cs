using RALVEREL.CyveRel;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.CyveRel
{
    /// <summary>
    /// Panel for the nickname change step; its name comes from the ChangeNick enum value, and the
    /// panel is looked up by that name.
    /// </summary>
    public class IntegrationChangeNickPanel : PanelBase<IntegrationViewModel>
    {
        public override string PanelName => IntegrationViewModel.IntegrationPanel.ChangeNick.ToString();

        public IntegrationChangeNickPanel()
        {

        }

        [SerializeField] private Button _continueButton;
        [SerializeField] private InputField _nickNameInput;
        [SerializeField] private GameObjectWrapper _backGo;
    }

}
