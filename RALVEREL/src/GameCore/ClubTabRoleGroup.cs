/*
 * Turns each inspector-assigned ClubTabRole button click into an OnSelectTab event that carries
 * that tab's Role string. EnumerateTab lets other code visit every tab in array order.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.Events;

    public class ClubTabRoleGroup : UIMonoBehaviour
    {
        [SerializeField]
        private ClubTabRole[] Tabs;

        [Space]
        public UnityEvent<string> OnSelectTab;

        private void Awake()
        {
            foreach (ClubTabRole tab in this.Tabs)
            {
                // C# gives each foreach iteration its own tab variable, so each listener reports
                // the role of the tab it was added to.
                tab.Button.onClick.AddListener(delegate { this.OnSelectTab?.Invoke(tab.Role); });
            }
        }

        public void EnumerateTab(System.Action<ClubTabRole> callback)
        {
            foreach (ClubTabRole tab in this.Tabs)
            {
                callback?.Invoke(tab);
            }
        }
    }
}
