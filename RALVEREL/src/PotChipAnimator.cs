/*
 * Tracks the pot chip objects taken from a pool of ChipPot instances, plus one DOTween sequence,
 * so they can be stopped and returned together. InitChipPool, ResetChipPool or RebuildChipPool
 * (all three create the same pool) must run before SpawnPot. SpawnPot acquires a pot under tfAni
 * and records it in _spawnedPots. The stop methods kill tweens on each recorded pot, while the
 * release and hide methods recycle every recorded pot and empty the list. HideAndReleasePots
 * additionally destroys the pooled objects.
 */
using System.Collections.Generic;
using DG.Tweening;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class PotChipAnimator
{
	public int displaySeatIdx;

	public GGChips chipCurBet;

	public Transform tfCurBet;

	public Transform tfAni;

	public Sequence _doTweenSequence;

	/// <summary>
	/// Holds every pot handed out by SpawnPot until a release or hide method clears the list. The
	/// stop and release loops act only on these pots.
	/// </summary>
	private List<ChipPot> _spawnedPots = new List<ChipPot>();

	private ObjectPool<ChipPot> _chipAniPool;

	public List<Vector3> _potChipLocalPositions = new List<Vector3>();

	public void StopAllPotTweens()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			// DOKill(false) leaves tweens where they stopped, whereas KillPotTweens passes true
			// and jumps each tween to its end state first.
			spawnedPot.transform.DOKill(false);
		}
	}

	public ChipPot SpawnPot()
	{
		ChipPot pot = _chipAniPool.Acquire(tfAni);
		_spawnedPots.Add(pot);
		return pot;
	}

	public void KillPotTweens()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			spawnedPot.transform.DOKill(true);
		}
	}

	public void KillPendingSequence()
	{
		if (_doTweenSequence != null)
		{
			_doTweenSequence.Kill(false);
			_doTweenSequence = null;
		}
	}

	public void ReleasePotsImmediately()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			spawnedPot.ShowAll();
			_chipAniPool.RecycleObject(spawnedPot.gameObject);
		}
		// Clearing after recycling keeps a later loop from recycling the same pot a second time.
		_spawnedPots.Clear();
	}

	public void InitChipPool(GameObject prefab)
	{
		_chipAniPool = new ObjectPool<ChipPot>(prefab);
	}

	public void ReleasePotsWithMotion()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			spawnedPot.ShowAll();
			_chipAniPool.RecycleObject(spawnedPot.gameObject);
		}
		_spawnedPots.Clear();
	}

	public void KillTweenSequence()
	{
		if (_doTweenSequence != null)
		{
			_doTweenSequence.Kill(false);
			_doTweenSequence = null;
		}
	}

	public void KillActiveSequence()
	{
		if (_doTweenSequence != null)
		{
			_doTweenSequence.Kill(false);
			_doTweenSequence = null;
		}
	}

	public void StopPotTweens()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			spawnedPot.transform.DOKill();
		}
	}

	public void ResetChipPool(GameObject _posGlobalPotPointAniPrefab)
	{
		_chipAniPool = new ObjectPool<ChipPot>(_posGlobalPotPointAniPrefab);
	}

	public void HidePots()
	{
		foreach (ChipPot spawnedPot in _spawnedPots)
		{
			spawnedPot.Hide();
			_chipAniPool.RecycleObject(spawnedPot.gameObject);
		}
		_spawnedPots.Clear();
	}

	public void HideAndReleasePots()
	{
		HidePots();
		// HidePots runs first so every tracked pot is back in the pool before the pooled objects
		// are destroyed.
		_chipAniPool.DestroyAllPooledObjects();
	}

	public void RebuildChipPool(GameObject _posGlobalPotPointAniPrefab)
	{
		_chipAniPool = new ObjectPool<ChipPot>(_posGlobalPotPointAniPrefab);
	}
}
