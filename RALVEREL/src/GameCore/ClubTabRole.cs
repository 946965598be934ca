/*
 * Exposes a role string and a button, both assigned in the Unity inspector, as read-only
 * properties so other code can read which role goes with which button.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RALVEREL
{
    public class ClubTabRole : UIMonoBehaviour
    {
        [SerializeField]
        private string _role;
        public string Role
        {
            get
            {
                return _role;
            }
        }

        [SerializeField]
        private Button _button;
        public Button Button
        {
            get
            {
                return _button;
            }
        }
    }
}
