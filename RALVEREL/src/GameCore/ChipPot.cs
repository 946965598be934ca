/*
 * Draws a chip amount as rows of chip images, one row per denomination, plus an optional pot
 * label. Each public display method stores the amount or settings in _dispData, clears all rows
 * through Hide or ShowAll, then calls DispBasicChips. DispBasicChips splits the amount greedily
 * over _div from largest to smallest and fills a GGChipsLine for each denomination it uses. When
 * more rows are needed than exist, it clones the template row. While the component is enabled, the
 * DisplayChipBB signal re-formats the label from the current _dispData.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ChipPot : UIMonoBehaviour
    {
        [SerializeField] private GameObject        _base_tray;          // Chip配置用のGameObject.
        [SerializeField] private GameObject        _pot_obj;            // Potの画面全体.
        [SerializeField] private Text              _pot_text;           // Pot数値表示用Textコンポーネント.
        [SerializeField] private GGChipsLine       _originLine;         // ChipLineテンプレートクラス
        /// <summary>
        /// Indexed by row order; GetLine appends clones here and they are reused by later calls
        /// rather than destroyed.
        /// </summary>
        [SerializeField] private List<GGChipsLine> _lines;              // ChipLineクラスリスト
        /// <summary>
        /// Optional; only DispChips_HH toggles it, and only when it is valid.
        /// </summary>
        [Space,SerializeField] private GameObject _bbjObj;

        /// <summary>
        /// Starts fully hidden so nothing shows until a display method runs.
        /// </summary>
        void Awake() {
            Hide();
        }

        // Pot表示用関数.
        private void putPot() {
            // Only an amount of exactly zero skips the label, leaving the pot object as Hide left
            // it.
            if(_dispData.Chips == 0) {
                return;
            }

            _pot_obj.SetActive(true);
            _pot_text.text = _dispData.FormatText(_pot_text, false, false);

            ChipTextAdjust();
        }

        /// <summary>
        /// Unlike Hide, this keeps the pot object active while clearing every row, so UpdateAndShow
        /// shows the pot area even for an empty amount.
        /// </summary>
        public void ShowAll() {
            _pot_obj.SetActive(true);
            foreach (GGChipsLine line in _lines) {
                line.Hide();
            }
        }

        // Chips配置を1画面分クリアする関数.
        public void Hide() {
            _pot_obj.SetActive(false);
            foreach (GGChipsLine line in _lines) {
                line.Hide();
            }
        }

        //Chip表示の数字と数字の間隔　
        [SerializeField] private int _spareWidth = 40;
        /// <summary>
        /// Shared state read by putPot, RefreshPotText and DispBasicChips; each public display
        /// method overwrites it before drawing.
        /// </summary>
        private ClubChipInfo _dispData = new ClubChipInfo();

        //チップイメージ名
        private string[] _chip_image_name_arr = new string[] { "ggi_Chip_1M", "ggi_Chip_500K", "ggi_Chip_100K", "ggi_Chip_25K", "ggi_Chip_5K", "ggi_Chip_1K", "ggi_Chip_500", "ggi_Chip_100", "ggi_Chip_25", "ggi_Chip_5", "ggi_Chip_1", "ggi_Chip_25C", "ggi_Chip_5C", "ggi_Chip_1C" };
        //チップ種別
        private long[] _div = new long[] { 100000000, 50000000, 10000000, 2500000, 500000, 100000, 50000, 10000, 2500, 500, 100, 25, 5, 1 };

        /// <summary>
        /// ポットの表示
        /// </summary>
        /// <param name="chips">こうかをコートではなくチップ量で指定</param>
        public void UpdateChips(long chips, bool isPlus) {
            // The amount is stored and rows cleared before the check, so a zero or negative amount
            // still wipes the previous display and leaves the pot hidden.
            _dispData.Chips = chips;
            Hide();

            if(_dispData.Chips <= 0) {
                return;
            }

            DispBasicChips(isPlus);
        }

        public void SetChipsAndShow(long chips, bool isPlus) {
            _dispData.Chips = chips;
            Hide();

            if(_dispData.Chips <= 0) {
                return;
            }

            DispBasicChips(isPlus);
        }

        private void ChipTextAdjust() {
            // Resizes the pot container around the new label text, passing _spareWidth as the
            // extra width.
            UiTextHelpers.FitContainerToText(_pot_obj, _pot_text,30,33,_spareWidth,0);
        }

        private void RefreshPotText() {
            //裏面表示の時は何もしない
            if(!_pot_obj.activeSelf) {
                return;
            }

            // Re-formats from whatever _dispData holds now, without redrawing the chip rows.
            _pot_text.text = _dispData.FormatText(_pot_text, false, false);

            ChipTextAdjust();
        }

        /// <summary>
        /// コートの表示
        /// </summary>
        /// <param name="chips">こうかをコートではなくチップ量で指定</param>
        public void DispChips(long chips, bool isHideIfOne, bool isDealer, int taxtype, long tax, Transform origin = null) {
            // BlindMode.Auto here versus BlindMode.Chips in DispChips_HH is the only setup
            // difference between the two paths.
            _dispData.SetValues(isDealer,taxtype,tax,chips,BlindMode.Auto);
           
            if(null != origin) {
                UpdateOriginPositionX(origin);
            }
            Hide();
            // There is no amount check on this path; with zero chips the loop in DispBasicChips
            // finds no counts and draws no rows.
            DispBasicChips(isHideIfOne);
        }

        /// <summary>
        /// ポットの表示
        /// </summary>
        /// <param name="chips">こうかをコートではなくチップ量で指定</param>
        public void DispChips_HH(long chips, bool isHideIfOne, bool isDealer, int taxtype, long tax, bool isBbj) {
            _dispData.SetValues(isDealer,taxtype,tax,chips,BlindMode.Chips);
            Hide();
            DispBasicChips(isHideIfOne);
            if(UnityExtensions.IsValid(_bbjObj)) {
                UnityExtensions.SetActiveIfChanged(_bbjObj,isBbj);
            }
        }

        /// <summary>
        /// Takes x and y from origin but keeps this object's own z.
        /// </summary>
        private void UpdateOriginPositionX(Transform origin) {
            Vector3 pos = Vector3.zero;
            pos = base.gameObject.transform.position;
            pos.x = origin.position.x;
            pos.y = origin.position.y;
            base.gameObject.transform.position = pos;
        }

        private void DispBasicChips(bool isHideIfOne) {
            if(isHideIfOne) {
                putPot();
            }
            long chip = _dispData.Chips;
            // Tour amounts are scaled by 100 before splitting, so one tour chip reaches the 100
            // entry of _div.
            if(_dispData.IsTour) {
                chip *= 100;
            }
            // Worked example for a non-tour amount of 130: 130/100 gives 1 with 30 left, 30/25
            // gives 1 with 5 left, and 5/5 gives 1 with 0 left. That makes three rows of one chip
            // each, using the images at the same indexes in _chip_image_name_arr.
            int line_count = 0;
            for(int i = 0; i < _div.Length; i++) {
                // No _div entry is zero; the 0L argument is the fallback passed to SafeDivide.
                int count = (int)NumericSafeOps.SafeDivide(chip,_div[i],0L);
                chip -= _div[i] * count;
                if(count != 0) {
                    // Rows advance only for denominations actually used, so the rows are packed
                    // with no empty rows between them.
                    GGChipsLine line = GetLine(line_count);
                    for(int n = 0; n < count; n++) {
                        // Each chip's sprite is fetched by name from the "Load" atlas, paired to
                        // _div by index.
                        line.ShowChip(n,FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite(
                                                "Load",
                                                _chip_image_name_arr[i])
                                        );
                    }
                    line_count++;
                }
            }
        }

        /// <summary>
        /// The message content is ignored; only the label is refreshed.
        /// </summary>
        private void OnUpdateChipAdjust(HSVariant2 msg) {
            RefreshPotText();
        }

        private void EnableUpdate(bool enable) {
            // Registered with true from OnEnable and false from OnDisable, so the label only
            // reacts while the component is enabled.
            EventRouter.Register(enable,SignalNames.DisplayChipBB, new NamedSignal.SignalHandler(OnUpdateChipAdjust));
        }

        /// <summary>
        /// ポットの表示
        /// </summary>
        /// <param name="chips">こうかをコートではなくチップ量で指定</param>
        public void UpdateAndShow(long chips, bool isPlus) {
            // Differs from UpdateChips only in calling ShowAll, so the pot object stays active
            // even when the early return is taken.
            _dispData.Chips = chips;
            
            ShowAll();

            if(_dispData.Chips <= 0) {
                return;
            }

            DispBasicChips(isPlus);
        }

        private GGChipsLine GetLine(int pLineCount) {
            // Clones are parented to _base_tray at its local origin with unit scale, activated,
            // and then have their chips hidden.
            while(_lines.Count <= pLineCount) {
                GameObject copy_obj = GameObject.Instantiate(_originLine.gameObject);
                Transform copy_trans = copy_obj.transform;
                copy_trans.SetParent(_base_tray.transform);
                copy_trans.localPosition = Vector3.zero;
                copy_trans.localScale = Vector3.one;
                copy_obj.SetActive(true);

                GGChipsLine new_line = copy_obj.GetComponent<GGChipsLine>();
                new_line.Hide();
                _lines.Add(new_line);
            }
            return _lines[pLineCount];
        }

        private void OnDisable() {
            EnableUpdate(false);
        }

        private void OnEnable() {
            EnableUpdate(true);
        }
    }
}
