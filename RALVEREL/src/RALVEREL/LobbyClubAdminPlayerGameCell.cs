/*
 * Expandable list cell that applies a Style (height, background color, title scale, arrow
 * visibility) to its views, either at once through UpdateStyle or as DOTween animations lasting
 * _animDuration seconds through ApplyStyleAnimated.
 */
using MPUIKIT;

using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace RALVEREL
{
    public class LobbyClubAdminPlayerGameCell : UIExpandable<LobbyClubAdminPlayerGameCell.Style>
	{
		#region Inspector

		[SerializeField] private GGButtonEx3 	_button;
		[SerializeField] private Text  	_textTitle;

		[SerializeField] private MPImage		_mpImage;

		[SerializeField] private GameObject		_arrowObj;

		[SerializeField] private float 			_animDuration = 0.3f;

		#endregion

		#region 캐쉬

		public GGButtonEx3 Button => _button;

		#endregion

		#region UIExpandable

		protected override void UpdateStyle(Style style)
		{
			// Running tweens are killed without completing, so they can't overwrite the values set
			// below on later frames.
			this.rectTransform.DOKill(false);
			_mpImage.DOKill(false);
			_textTitle.DOKill(false);

			UiTextHelpers.SetHeight(this.rectTransform, style.SizeDeltaY);
			_mpImage.color = style.BgColor;
			_textTitle.transform.localScale = style.TitleFontScale;

			_arrowObj.SetActive(style.ArrowVisible);
		}

		protected override void ApplyStyleAnimated(Style style)
		{
			this.rectTransform.DOKill(false);
			_mpImage.DOKill(false);
			_textTitle.DOKill(false);

			_textTitle.transform.DOScale(style.TitleFontScale, _animDuration);

			// The arrow switches immediately, while scale, color and height tween.
			_arrowObj.SetActive(style.ArrowVisible);

			_mpImage.DOColor(style.BgColor, _animDuration);
			// Only the height animates; the width is kept at its current value.
			this.rectTransform.DOSizeDelta(new Vector2(this.rectTransform.sizeDelta.x, style.SizeDeltaY), _animDuration);
		}

		[System.Serializable]
		public class Style : UIExpandableStyle
		{
			public Vector3        	TitleFontScale;
			public Color			BgColor;
			public float 			SizeDeltaY;
			public bool				ArrowVisible;
		}

		#endregion
	}
}
