/*
 * Animates an MPImage fill and a percentage label toward a target given in hundredths of a
 * percent, where 0 to 10000 maps to 0 to 1. The fill color comes from the color section holding
 * the current value. Setting TargetValue sets the lerp goal, then Update moves _value toward it
 * each frame and calls UpdateView. ResetState puts -1 sentinels into the value fields, meaning
 * nothing is shown. It runs on Awake, on each Active change, and before each new target while
 * _clearOnSetTargetValue is set.
 */
using System.Linq;
using DG.Tweening;
using MPUIKIT;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LerpFillMPImage : UIMonoBehaviour
	{
		/// <summary>
		/// A band of fill values starting at From, on the 0 to 1 scale, drawn in Color. UpdateView
		/// expects the sections in ascending From order.
		/// </summary>
		public class ColorSection
		{
			public readonly float From;
			public readonly Color Color;

			public ColorSection(float from, Color color)
			{
				From = from;
				Color = color;
			}
		}

		#region Private

		[SerializeField] 
		private MPImage _image;
		[SerializeField] 
		private Text _text;
		[SerializeField] 
		private float _colorDuration = 0.3f;
		[SerializeField] 
		private bool _clearOnSetTargetValue = true;

		private float _value;
		private float _lerpTarget;
		private int _targetValue;
		private string _format;
		private uint _digit;
		
		private ColorSection[] _sections;
		private ColorSection _currentSection;

		#endregion Private

		private void Awake()
		{
			ResetState();
		}

		private void Update()
		{
			// A negative _targetValue is the reset sentinel, so nothing animates until TargetValue
			// is set.
			if (_sections == null || _sections.Length == 0 || _targetValue < 0)
			{
				return;
			}

			if (Mathf.Abs(_value - _lerpTarget) > Epsilon)
			{
				const float speed = 6;
				// At 60 fps the factor is 6/60 = 0.1, so each frame covers a tenth of the
				// remaining gap. From the reset value -1 toward 0.75, the first step is Lerp(-1,
				// 0.75, 0.1) = -0.825, which Clamp01 turns into 0.
				float value = Mathf.Clamp01(Mathf.Lerp(_value, _lerpTarget, speed * Time.deltaTime));
				// Snaps to the goal once within Epsilon, since the lerp alone only approaches it.
				_value = Mathf.Abs(value - _lerpTarget) <= Epsilon ? _lerpTarget : value; // lerp magic
				UpdateView();
			}
		}

		#region Public

		public int TargetValue
		{
			get => _targetValue;
			set
			{
				if (_clearOnSetTargetValue)
				{
					ResetState();
				}
				
				_targetValue = value;
				// For example, 7550 becomes a lerp goal of 0.755.
				_lerpTarget = value * Per10000;
			}
		}

		public uint Digit
		{
			get => _digit;
			set
			{
				_digit = value;
				_format = $"{{0:N{_digit}}}%";
				UpdateView();
			}
		}
		
		public ColorSection[] Sections
		{
			get => _sections;
			set
			{
				_sections = value;
				UpdateView();
			}
		}
		
		public override bool Active
		{
			get => base.Active;
			set
			{
				ResetState();
				base.Active = value;
			}
		}

		#endregion Public

		#region Private

		private const float Epsilon = 0.001f; // 1 per 1000
		private const float Per10000 = 0.0001f; // 1 per 10000

		private void ResetState()
		{
			_format = string.Format("{{0:N{0}}}%", _digit);
			_value = -1;
			_lerpTarget = -1;
			_targetValue = -1;
			_currentSection = null;
			_image.DOKill();
			_image.fillAmount = 0;
			if (UnityExtensions.IsValid(_text))
			{
				_text.text = string.Empty;
			}
		}

		private void UpdateView()
		{
			if (_sections == null || _sections.Length == 0)
			{
				return;
			}

			// Picks section i when From[i] <= value < From[i+1]. If no band matches, the last
			// section is used, as for values past the last start or below the first. For example,
			// with starts 0, 0.5, 0.8, a value of 0.6 picks the second section and 0.9 picks the
			// last.
			var currentSection = _sections.Last();
			for (int i = 0, count = _sections.Length - 1; i < count; i++)
			{
				if (_sections[i].From <= _value && _sections[i + 1].From > _value)
				{
					currentSection = _sections[i];
					break;
				}
			}

			if (_currentSection == null)
			{
				// The first section after a reset gets its color at once. Later section changes
				// tween the color over _colorDuration, killing any earlier tween first.
				_image.DOKill();
				_image.color = currentSection.Color;
			}
			else
			{
				if (_currentSection != currentSection)
				{
					_image.DOKill();
					_image.DOColor(currentSection.Color, _colorDuration).SetEase(Ease.OutQuart);
				}
			}

			_currentSection = currentSection;

			// While still moving, the fill and label follow the animated _value. Once settled,
			// they come from the exact target, so 0 and 10000 give a fill of exactly 0 and 1.
			if (Mathf.Abs(_value - _lerpTarget) > float.Epsilon)
			{
				_image.fillAmount = _value;
				if (UnityExtensions.IsValid(_text))
				{
					_text.text = _value < 0 ? string.Empty : string.Format(_format, _value * 100);
				}
				return;
			}

			if (_targetValue == 0)
			{
				_image.fillAmount = 0;
			}
			else if (_targetValue == 10000)
			{
				_image.fillAmount = 1;
			}
			else
			{
				_image.fillAmount = _value;
			}

			if (_digit == 0)
			{
				// With no decimals, integer division is used: 7550 / 100 = 75, shown as "75%".
				// With Digit 1, the else branch shows 75.5 as "75.5%".
				int value = _targetValue / 100;
				if (UnityExtensions.IsValid(_text))
				{
					_text.text = value < 0 ? string.Empty : string.Format(_format, value);
				}
			}
			else
			{
				float value = _targetValue * 0.01F;
				if (UnityExtensions.IsValid(_text))
				{
					_text.text = value < 0 ? string.Empty : string.Format(_format, value);
				}
			}
		}

		#endregion Private
	}
}
