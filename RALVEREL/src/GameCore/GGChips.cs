/*
 * Shows bets as stacks of chip sprites next to a pot label. DispChips stores the bet total and
 * display settings in _dispData, optionally moves and clears the display, then splits each list
 * entry into chip denominations from largest to smallest, fills the matching chip line, and shows
 * the pot panel with the formatted total. Awake allocates the per-seat counts before Initialize
 * clears them and hides all lines and the pot. While enabled, a DisplayChipBB signal re-formats
 * the pot text if the pot is visible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class GGChips : UIMonoBehaviour
	{
		/// <summary>
		/// Chip counts per seat row (4 rows) and denomination column, filled by DispChip and zeroed
		/// by Initialize.
		/// </summary>
		private int[,] _stack_infos;
		/// <summary>
		/// Sprite names indexed in parallel with _div, so both arrays must keep the same length and
		/// order.
		/// </summary>
		private string[] _chip_image_name_arr = {
			"ggi_Chip_1C",
			"ggi_Chip_5C",
			"ggi_Chip_25C",
			"ggi_Chip_1",
			"ggi_Chip_5",
			"ggi_Chip_25",
			"ggi_Chip_100",
			"ggi_Chip_500",
			"ggi_Chip_1K",
			"ggi_Chip_5K",
			"ggi_Chip_25K",
			"ggi_Chip_100K",
			"ggi_Chip_500K",
			"ggi_Chip_1M",
		};

		/// <summary>
		/// Denomination values in ascending order; DispChip walks them from the last entry down.
		/// </summary>
		private long[] _div = {
			1,
			5,
			25,
			100,
			500,
			2500,
			10000,
			50000,
			100000,
			500000,
			2500000,
			10000000,
			50000000,
			100000000,
		};

		private ClubChipInfo _dispData = new ClubChipInfo();

		[SerializeField]
		private GameObject _pot_obj;

		[SerializeField]
		private Text _pot_text;

		[SerializeField]
		private GGChipsLine[] _chipLines;

		[SerializeField]
		private int _spareWidth = 40;

		private void DispChipPot(System.Collections.Generic.List<long> lst)
		{
			// A null list changes nothing, not even the pot panel.
			if (null == lst)
				return;
			long sum = SumArray(lst);
			// An empty or zero-sum list hides every active line; DispPotPanel still runs
			// afterwards and hides the pot.
			if (lst.Count == 0 || sum == 0)
			{
				foreach (var lines in _chipLines)
				{
					if (lines.gameObject.activeSelf)
					{
						lines.gameObject.SetActive(false);
					}
				}
			}
			else
			{
				// Each list index selects a row of _stack_infos and an entry of _chipLines; chips
				// fill slots 0, 1, 2 and so on, starting from the smallest denomination.
				for (int pid = 0, length = lst.Count; pid < length; pid++)
				{
					DispChip(pid, lst[pid]);
					int count = 0;
					for (int div_idx = 0, div_length = _div.Length;
					     div_idx < div_length;
					     div_idx++)
					{
						for (int j = 0, chip_count = _stack_infos[pid, div_idx]; j < chip_count; j++)
						{
							_chipLines[pid].ShowChip(count,
								SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", _chip_image_name_arr[div_idx]));
							count++;
						}
					}

					// A seat whose bet breaks down into no chips has its line hidden.
					_chipLines[pid].gameObject.SetActive(0 < count);
				}
			}

			DispPotPanel(sum);
		}

		private long SumArray(System.Collections.Generic.List<long> lst)
		{
			long sum = 0;
			if (lst != null)
				for (int i = 0, length = lst.Count; i < length; i++)
				{
					sum += lst[i];
				}

			return sum;
		}

		public void Hide()
		{
			transform.localPosition = Vector3.zero;
			Initialize();
		}

		public void HidePot()
		{
			_pot_obj.SetActive(false);
		}

		private void Awake()
		{
			// Allocated here before Initialize, which writes into it.
			_stack_infos = new int[4,
				_div.Length];
			Initialize();
		}

		private void DispChip(int seatId, long chip)
		{
			// For tournaments the amount is scaled by 100 before it is split.
			if (_dispData.IsTour)
			{
				chip *= 100;
			}

			int length = _div.Length;
			// Greedy split that keeps only the remainder at each step: for example 630 gives one
			// 500, one 100, one 25, one 5 and zero 1s, with every larger column 0.
			for (int i = 0, offset = length; i < offset; i++)
			{
				int stack_num = (int)NumericSafeOps.SafeDivide(chip,
					_div[length - i - 1], 0L);
				chip -= _div[length - i - 1] * stack_num;
				_stack_infos[seatId, length - i - 1] = stack_num;
			}
		}

		public void HideChipText()
		{
			_pot_obj.SetActive(false);
		}

		public void DispChips(System.Collections.Generic.List<long> userBetList, bool isTour, int curBlindId, long minBet, Transform pos, bool isRequestInitialization = false)
		{
			_dispData.SetValues(isTour, curBlindId, minBet, SumArray(userBetList), BlindMode.Auto);
			if (null != pos)
			{
				SetLocalTransform(pos);
			}

			if (isRequestInitialization)
				Initialize();

			DispChipPot(userBetList);
		}

		private void OnEnable()
		{
			Bind(true);
		}

		private void OnDisable()
		{
			Bind(false);
		}

		private void Bind(bool flag)
		{
			EventRouter.Register(flag, SignalNames.DisplayChipBB, new NamedSignal.SignalHandler(ChioPotUpdated));
		}

		private void ChioPotUpdated(HSVariant2 args)
		{
			RefreshBetChip();
		}

		private void RefreshBetChip()
		{
			// A signal refresh only re-formats a visible pot; a hidden pot waits for the next
			// DispChips.
			if (!_pot_obj.activeSelf)
				return;

			_pot_text.text = _dispData.FormatText(_pot_text, false, false);
			SetMovedChipTypePosition();
		}

		private void SetLocalTransform(Transform pos)
		{
			// Takes the target's world x and y but keeps this object's z.
			Vector3 vec = Vector3.zero;
			vec = gameObject.transform.position;
			vec.x = pos.position.x;
			vec.y = pos.position.y;
			gameObject.transform.position = vec;
		}

		private void Initialize()
		{
			_pot_obj.SetActive(false);

			for (int i = 0; i < 4; i++)
			{
				for (int j = 0, div_length = _div.Length; j < div_length; j++)
				{
					_stack_infos[i, j] = 0;
				}
			}

			foreach (var _chipLine in _chipLines)
			{
				_chipLine.Hide();
			}
		}

		public bool IsShow()
		{
			return _pot_obj.gameObject.activeSelf;
		}

		private void DispPotPanel(long chipsum)
		{
			// Show the board with chips on it
			_pot_obj.SetActive(0 != chipsum);

			// A zero total leaves the pot hidden and skips text formatting.
			if (0 == chipsum)
				return;

			//ポットテキスト　反映
			_pot_text.text = _dispData.FormatText(_pot_text, false,
				false);
			SetMovedChipTypePosition();
		}

		/// <summary>
		/// 位置をずらす処理を渡す
		/// </summary>
		private void SetMovedChipTypePosition()
		{
			// Resizes the pot container around the text, with _spareWidth as extra width.
			UiTextHelpers.FitContainerToText(_pot_obj, _pot_text, 30, 33, _spareWidth, 0);
		}
	}
}
