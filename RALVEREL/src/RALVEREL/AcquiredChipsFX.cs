/*
 * Shows a chip win or loss as a label that slides along a preset path. PlayAcquiredChips stores
 * the amount, formats and colors the label, places it at a start point and joins its move into the
 * caller's sequence. While enabled, it listens for DisplayChipBB and reformats the text from the
 * stored values.
 */
namespace RALVEREL;

using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AcquiredChipsFX : UIMonoBehaviour
{
	[SerializeField]
	private Text _textAcquiredChips;

	private readonly ClubChipInfo _data = new ClubChipInfo();

	[SerializeField]
	private Transform[] _acquiredChipsAnimationPath;

	private Color _colorGain = new Color32(byte.MaxValue, 196, 111, byte.MaxValue);

	private Color _colorLose = new Color32(97, 156, 196, byte.MaxValue);

	public void ClearAllAni()
	{
		if (UnityExtensions.IsValid(_textAcquiredChips))
		{
			_textAcquiredChips.transform.DOKill();
		}
	}

	private void ListenDisplayChip(bool listen)
	{
		EventRouter.Register(listen, SignalNames.DisplayChipBB, OnDisplayChipChanged);
	}

	private void RefreshChipText()
	{
		if (UnityExtensions.IsValid(_textAcquiredChips))
		{
			// Negative amounts use the lose color; zero and gains use the gain color.
			_textAcquiredChips.color = ((_data.Chips < 0) ? _colorLose : _colorGain);
			Text textAcquiredChips = _textAcquiredChips;
			ClubChipInfo data = _data;
			bool isEvent = false;
			bool consumeTimeExpired = true;
			textAcquiredChips.text = data.FormatText(_textAcquiredChips, isEvent, consumeTimeExpired);
		}
	}

	public void Clear()
	{
		SetActive(isActive: false);
	}

	public void Hide()
	{
		SetActive(isActive: false);
	}

	public void PlayAcquiredChips(Sequence sequence, long chips, bool isBB, int digits, long bigBlind, bool isAlternatePath)
	{
		// Values are stored before the validity check, so a later DisplayChipBB refresh shows them
		// even when this call returns early.
		_data.SetValues(isBB, digits, bigBlind, chips, BlindMode.Auto);
		if (!UnityExtensions.IsValid(_textAcquiredChips) || _acquiredChipsAnimationPath.Length < 2)
		{
			return;
		}
		SetActive(isActive: true);
		RefreshChipText();
		_textAcquiredChips.gameObject.SetActive(value: true);
		// Without isAlternatePath the label starts at path point 0 and moves toward point 1. With
		// it, the label goes from point 2 to point 3. The move takes 1.3 seconds with an OutBack
		// ease.
		_textAcquiredChips.transform.position = ((!isAlternatePath) ? _acquiredChipsAnimationPath[0].position : _acquiredChipsAnimationPath[2].position);
		Vector3 target = ((!isAlternatePath) ? _acquiredChipsAnimationPath[1].localPosition : _acquiredChipsAnimationPath[3].localPosition);
		Tweener t = _textAcquiredChips.transform.DOLocalMove(target, 1.3f).SetEase(Ease.OutBack);
		// Join starts this tween together with the last item added to the sequence.
		sequence.Join(t);
	}

	private void OnDisplayChipChanged(HSVariant2 param)
	{
		RefreshChipText();
	}

	private void OnEnable()
	{
		ListenDisplayChip(listen: true);
	}

	private void OnDisable()
	{
		ListenDisplayChip(listen: false);
		SetActive(isActive: false);
	}
}
