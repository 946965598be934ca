/*
 * Launch popup for a splash item. SetData stores the callbacks and item id, shows the icon whose
 * index equals the id, and moves the item node to the start rect. Construct supplies the sound
 * control and count format that Aim, OnClickLaunch and SetExpireCount use. Aim creates one aim
 * object per ball type on first use, and each one is shown once until Hide hides every aim.
 * Launching passes the item id to the launch callback, and tapping the dim area invokes cancel;
 * both then hide the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Splash
{
	public class UISplashLauncher : MonoBehaviour, IManualUpdatable
	{
		// value is changed in Inspector
		[SerializeField] private Vector2 preferredLaunchButtonPos; 
		[SerializeField] private Text textExpiredCount;
		[SerializeField] private SplashSettingObject splashSetting;
		[SerializeField] private RectTransform nodeLaunch;
		[SerializeField] private RectTransform nodeItem;

		//ball held aim & launch controller
		[SerializeField] private Transform aimParent;
		[SerializeField] private GameObject[] icons;

		[SerializeField] private SoundSetting soundSettingAim;
		[SerializeField] private SoundSetting soundSettingLaunch;


		/// <summary>
		/// Aim instances keyed by ball type. They are created on first use and kept; Hide only
		/// deactivates them.
		/// </summary>
		private Dictionary<int, UISplashAim> _aims = new ();

		private ISoundVolumeControl _sound;
		private IErrorReporter _exceptionHandler;

		private string _expireCountFormat;
		private int _itemId;
		
		// int : ball type
		private Action<int> _onLaunch;
		
		private Action _onCancel;
		private Action _onInfo;


		public void SetData(int itemId, IUiTransformHolder startItemRect, Action<int> onLaunch, Action onCancel, Action onInfo)
		{
			_onLaunch = onLaunch;
			_onCancel = onCancel;
			_onInfo = onInfo;
			_itemId = itemId;


			for (int i = 0, length = icons.Length; i < length; i++)
			{
				// Only the icon at index _itemId is active, so an id outside the array leaves
				// every icon hidden.
				icons[i].gameObject.SetActive(i == _itemId);
			}

			nodeItem.position = startItemRect.RectTransform.position;
		}

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void OnClickInfo()
		{
			_onInfo?.Invoke();
		}

		public void Hide()
		{
			gameObject.SetActive(false);
			
			HideAims();
		}

		public void HideAims()
		{
			foreach (var pair in _aims)
			{
				pair.Value.Hide();
			}
		}

		public void Aim(IUiTransformHolder startItemRect, int ballType)
		{
			// Aim requests are ignored while the popup itself is inactive.
			if (!gameObject.activeSelf)
			{
				return;
			}

			if (!_aims.ContainsKey(ballType))
			{
				GameObject item = Instantiate(splashSetting.prefabAim);
				Transform pt = item.transform;
				pt.SetParent(aimParent);
				pt.localScale = Vector3.one;
				_aims.Add(ballType, item.GetComponent<UISplashAim>());
				// New aims start inactive so that the active check below lets Show run for them.
				item.SetActive(false);
			}

			var target = _aims[ballType];
			
			// skip already aiming client
			if (target.gameObject.activeSelf)
			{
				return;
			}

			target.Show(startItemRect);

			// Only ball type 0 uses the aim sound setting.
			if (ballType == 0)
			{
				_sound.GetVolume(soundSettingAim);
			}
		}

		public void OnClickLaunch()
		{
			_sound.GetVolume(soundSettingLaunch);
			_onLaunch?.Invoke(_itemId);
			Hide();
		}
		
		public void SetExpireCount(int count)
		{
			// Without a format, the count is shown as a plain number. Otherwise it fills {0}: a
			// format "x{0}" with 3 gives "x3".
			if (string.IsNullOrEmpty(_expireCountFormat))
			{
				textExpiredCount.text = count.ToString();
			}
			else
			{
				textExpiredCount.text = string.Format(_expireCountFormat, count);
			}
		}

		public void OnClickDim()
		{
			_onCancel?.Invoke();
			Hide();
		}

		public void Construct(SharedUiHandles container, string format)
		{
			_sound = container.Sound;
			_exceptionHandler = container.ExceptionHandler;
			_expireCountFormat = format;
			nodeLaunch.anchoredPosition = preferredLaunchButtonPos;
		}

		public void ManualFixedUpdate(float deltaTime)
		{

		}
	}
}
