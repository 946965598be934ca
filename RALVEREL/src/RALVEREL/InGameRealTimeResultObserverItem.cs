/*
 * Fills a fixed row of avatar widgets from one spectator group. Slot i shows the i-th spectator's
 * picture, nickname and country code, and slots past the group's count are hidden.
 */
using UnityEngine;

namespace RALVEREL
{
    public class InGameRealTimeResultObserverItem: MonoBehaviour
    {
        [SerializeField] private UIAvatar[] _avatarUis;

        public void SetDisp(InGameRealTimeResultObserverScroll.SpectatorGroup group)
        {
            if (group == null)
                return;

            // The loop runs over the slots, not the data, so spectators past the last slot are not
            // shown.
            for (int i = 0; i < _avatarUis.Length; i++)
            {
                if (i < group.data.Count)
                {
                    if (!_avatarUis[i].gameObject.activeSelf)
                        _avatarUis[i].gameObject.SetActive(true);

                    _avatarUis[i].SetProfileImage(new ProfileImage(group.data[i].avatar, group.data[i].user_membership));
                    _avatarUis[i].SetNickName(group.data[i].nickname);
					_avatarUis[i].SetCountryCode(group.data[i].country_code);
				}
                else
                {
                    _avatarUis[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
