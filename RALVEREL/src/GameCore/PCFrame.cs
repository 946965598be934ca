/*
 * Frame behaviour for the PC layout. Awake subscribes to FirstWalletProvider messages, sets the
 * outline to the dark color and activates and initializes the menu. OnDestroy disposes that
 * subscription. Each LateUpdate polls a flag and recolors the outline only when the flag changes.
 * Each wallet-provider message gives the menu a new TableTitleViewModel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class PCFrame : UIMonoBehaviour
	{
		[SerializeField]
		private PCVersionMenu _pcMenu;

		[SerializeField]
		private Image _outLineImage;

		private MessageSubscriber _appSubscriber;

		private Color _colorBlack = new Color(0.106f, 0.055f, 0.055f);

		private Color _colorWhite = new Color(0.141f, 0.094f, 0.094f);

		/// <summary>
		/// This starts false while Awake sets the black color, so black stays until the polled flag
		/// first turns true and then false again.
		/// </summary>
		private bool _isUsingBlackImage;

		private void Awake()
		{
			_appSubscriber = new MessageSubscriber(AppEnvironment.Messenger).Subscribe<WalletProviders.FirstWalletProvider>(new Action<WalletProviders.FirstWalletProvider>(OnFirstWalletProvider));
			_outLineImage.color = _colorBlack;
			_pcMenu.SetActive(true);
			_pcMenu.Init();
		}

		private void OnDestroy()
		{
			_appSubscriber.Dispose();
		}

		private void LateUpdate()
		{
			// The flag is compared every frame, but the color is written only on a change.
			if (_isUsingBlackImage != NumberFormatting.ShouldBlockClubLobby())
			{
				_isUsingBlackImage = NumberFormatting.ShouldBlockClubLobby();
				_outLineImage.color = (_isUsingBlackImage ? _colorBlack : _colorWhite);
			}
		}

		private void OnFirstWalletProvider(WalletProviders.FirstWalletProvider message)
		{
			_pcMenu.SetViewModel(new TableTitleViewModel(ContextHelper.GetServiceContainer(), AppEnvironment.GcKey));
		}
	}
}
