/*
 * Shows win-probability percentages for the valid entries of a WinProbResult array. Exactly one
 * valid entry uses the dedicated single label, and more than one use the paired objects and
 * labels. Display first hides every slot, then activates and fills only the slots it uses,
 * colouring each label by its GameResult.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class WinProb : MonoBehaviour
    {
        [SerializeField][Header("Single")] private GameObject _singleTextObj = default;
        [SerializeField] private Text _singleText = default;
        [Header("Multi")][SerializeField] private GameObject[] _objs = default;
        [SerializeField] private Text[] _texts = default;

        private void DisplaySingle(Text text, WinProbResult i)
        {
            // WinProb10k counts hundredths of a percent: 5025 becomes 50.25%.
            text.text = $"{(i.WinProb10k / 100f).ToString()}%";
            switch (i.EquityType)
            {
                case GameResult.Win:
                    text.color = ColorPalettes.Color.EQUITY_WIN_COLOR;
                    break;
                case GameResult.Loss:
                    text.color = ColorPalettes.Color.EQUITY_LOSS_COLOR;
                    break;
                case GameResult.Tie:
                    text.color = ColorPalettes.Color.EQUITY_TIE_COLOR;
                    break;
                default:
                    text.color = Color.white;
                    break;
            }
        }

        public void Display(WinProbResult[] infos)
        {
            if (infos == null) return;
            // Invalid entries are dropped before counting, so the indexes below refer to
            // validInfo, not infos.
            List<WinProbResult> validInfo = infos.Where(x => x.IsValidWinProb).ToList();

            //init
            _singleTextObj.SetActive(false);
            // Hiding everything first stops slots from an earlier call staying visible.
            foreach (var item in _objs) item.SetActive(false);

            switch (validInfo.Count)
            {
                case 0:
                    return;
                case 1:
                    {
                        // If either single component is missing, nothing is shown.
                        if (!UnityExtensions.IsValid(_singleTextObj) ||
                            !UnityExtensions.IsValid(_singleText))
                            break;

                        _singleTextObj.SetActive(true);
                        DisplaySingle(_singleText, validInfo[0]);
                        break;
                    }
                default:
                    {
                        // Entries beyond the number of labels are not shown: with 3 labels and 5
                        // valid entries, only the first 3 appear.
                        int max = Math.Min(_texts.Length, validInfo.Count);
                        for (int i = 0; i < max; i++)
                        {
                            // A slot with a missing object or label is skipped, and later slots
                            // still fill.
                            if (!UnityExtensions.IsValid(_objs[i]) ||
                                !UnityExtensions.IsValid(_texts[i]))
                                continue;

                            _objs[i].SetActive(true);
                            DisplaySingle(_texts[i], validInfo[i]);
                        }
                        break;
                    }
            }

        }
    }

}
