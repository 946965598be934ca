/*
 * Seat widget for bounty prizes. It shows an elimination prize amount, plays gun-shot and
 * prize-shot effects, and shows a gained prize. Every amount is formatted with the club number
 * from SetClubNo, so that call should come before SetPrize, PlayGainPrize or Display. Refresh and
 * ClearStageEnd hide all three effect objects. OnDisable hides only the gun-shot and prize-shot
 * objects and leaves the gain-prize object as it was.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class PlayerSeat_Bounty : UIMonoBehaviour
    {
        [SerializeField] private GameObject _gunShot;
        [SerializeField] private GameObject _prizeShots;
        [SerializeField] private PlaySound[] _playSounds;
        
        [Header("Prize")]
        [SerializeField] private GameObject _prizeObj;
        [SerializeField] private Text _prizeText;
        [Header("Prize - Long")]
        [SerializeField] private GameObject _prizeLongObj;
        [SerializeField] private Text _prizeLongText;

        [SerializeField] private GameObject _gainPrizeObj;
        [SerializeField] private Text _gainPrizeText;

        [Header("Display")]
        [SerializeField] private GameObject _gunShotDisplayObj;
        /// <summary>
        /// Club number used only when formatting amounts. It is zero until SetClubNo is called.
        /// </summary>
        private int _clubNo;
        public void Refresh()
        {
            _gunShot.SetActive(false);
            _prizeShots.SetActive(false);
            _gainPrizeObj.SetActive(false);
        }
        private void OnDisable()
        {
            _gunShot.SetActive(false);
            _prizeShots.SetActive(false);
        }
        public void SetPrize(long amount)
        {
            _prizeText.text = NumberFormatting.FormatBlindOrChips(_clubNo, amount, ScalingMode.ScalingN1_Limit3);
        }
        public void SetGcIndex(int gcIndex)
        {
            // Every sound component on the seat gets the same index.
            foreach (var playSound in _playSounds)
            {
                playSound.SetGcIndex(gcIndex);
            }
        }
        
        public void PlayGunShot(bool disableAudio)
        {
            foreach (var playSound in _playSounds)
            {
                // Each sound component is given the flag as it stands before the effect objects
                // are switched on.
                playSound.SetEnable(disableAudio);
            }

            _prizeShots.SetActive(true);
            _gunShot.SetActive(true);
        }
        public void PlayGainPrize(long amount)
        {
            _gainPrizeText.text = NumberFormatting.FormatBlindOrChips(_clubNo, amount, ScalingMode.ScalingN1_Limit3);
            _gainPrizeObj.gameObject.SetActive(true);
        }
        public void SetClubNo(int number)
        {
            _clubNo = number;
        }
        public void ClearStageEnd()
        {
            _gunShot.SetActive(false);
            _prizeShots.SetActive(false);
            _gainPrizeObj.SetActive(false);
        }
        public void Display(bool myElimPrizeObj, long pyShowElimPrizeValue, long pyShowLongStackElimPrizeValue)
        {
            // The whole widget is hidden only when there is no own prize shot and both values are
            // zero. For example, (false, 0, 0) hides it, while (false, 0, 300) still shows the
            // long-prize layout.
            if (!myElimPrizeObj && pyShowElimPrizeValue == 0 && pyShowLongStackElimPrizeValue == 0)
            {
                SetActive(false);
                return;
            }

            SetActive(true);
            // The prize-shot effect and the gun-shot display both follow myElimPrizeObj, in either
            // prize branch.
            _prizeShots.SetActive(myElimPrizeObj);
            _gunShotDisplayObj.SetActive(myElimPrizeObj);

            // A positive long-stack value switches to the long layout: the base value, then " + ",
            // then the long-stack value inside a color tag. Zero or negative long-stack values
            // fall through to the single-amount layout.
            if (pyShowLongStackElimPrizeValue > 0)
            {
                _prizeObj.SetActive(false);
                _prizeLongObj.SetActive(true);
                _prizeLongText.text = NumberFormatting.FormatBlindOrChips(_clubNo, pyShowElimPrizeValue, ScalingMode.ScalingN1_Limit3) + " + <color=\"#007D03\">" +
                                      NumberFormatting.FormatBlindOrChips(_clubNo, pyShowLongStackElimPrizeValue, ScalingMode.ScalingN1_Limit3) + "</color>";
            }
            else
            {
                _prizeObj.SetActive(true);
                _prizeLongObj.SetActive(false);
                _prizeText.text = NumberFormatting.FormatBlindOrChips(_clubNo, pyShowElimPrizeValue, ScalingMode.ScalingN1_Limit3);
            }
        }
    }
}
