/*
 * Writes a reward string and an info string into two serialized Text fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class CouponRewardPanel : UIMonoBehaviour
    {
        [SerializeField]
        private Text _rewardText;
        [SerializeField]
        private Text _infoText;

        public void UpdateUI(string reward, string info)
        {
            _rewardText.text = reward;
            _infoText.text = info;
        }
    }
}
