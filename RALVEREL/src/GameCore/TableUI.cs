/*
 * Picks the table, background and logo art for a poker table view from a HoldemTableViewModel and
 * applies it to serialized Image fields. UpdateView first chooses string asset keys by platform
 * (desktop or mobile) and table kind. When the club number is zero it also loads sprites from an
 * asset bundle named after the public brand. It then applies each image, preferring a valid loaded
 * sprite and otherwise falling back to the key. Sprites are set at once; keys are prefixed with a
 * platform folder and queued for an asynchronous load that fades the image in. UpdateSize scales
 * the table and background using the table image's current width, so its result depends on the
 * size the last native-size call left.
 */
using DG.Tweening;
using RALVEREL.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class TableUI : MonoBehaviour
	{
		[SerializeField] Image _bgImage;
		[SerializeField] GameObject _topDim;
		[SerializeField] Image _tableImage;
		[SerializeField] Image _brandLogoImage;
		[SerializeField] Image _gameLogoImage;

		[Header("Option")]
		[SerializeField] GameObject[] _progressiveBountyObjs;

		public void UpdateView(HoldemTableViewModel viewModel)
		{
			string bgImage = string.Empty;
			string tableImage = string.Empty;
			string brandLogoImageKey = "";
            string gameLogoKey = "";
            // These stay null outside the club-number-zero branches, so the apply phase below
            // falls back to the string keys there.
            Sprite bg = null;
			Sprite squircle = null;
			Sprite table = null;
			bool isBrandSeries = false;
			bool isFinalTable = false;

			foreach (var item in _progressiveBountyObjs)
			{
				// On only when the tournament's Bounty value, cast to CountryGroup, equals
				// Progressive.
				item.SetActive((CountryGroup)viewModel.Tournament.Bounty == CountryGroup.Progressive);
			}

			if (!AppEnvironment.IsDesktopGameClient())
			{
				bgImage = "ggi_Mob_Table_NLH_Bg_Tournament";
				tableImage = "ggi_Mob_Table_NLH";

				// Zero club number selects the brand-series look: bounty wins over the public
				// final stage, which wins over normal.
				if (NumberFormatting.IsZero(viewModel.ClubNo))
				{
					isBrandSeries = true;

					if (viewModel.Tournament.HasBounty())
					{
						bgImage = "ggi_Mob_Table_Bounty_Bg_Tournament";
						tableImage = "ggi_Mob_Table_Bounty";
					}
					else if (viewModel.Tournament.IsPublicFinalStage)
					{
						bgImage = "ggi_Mob_Table_Public_Bg_Final";
						tableImage = "ggi_Mob_Table_Public_Final";
					}
					else
					{
						bgImage = "ggi_Mob_Table_Public_Bg_Normal";
						tableImage = "ggi_Mob_Table_Public_Normal";
					}

					// An empty brand name leaves this key empty, so the apply phase never sets the
					// brand logo from a key.
					brandLogoImageKey = !string.IsNullOrEmpty(viewModel.Tournament.PublicBrandName) ? "ggi_Mob_Brand_Logo_AlraNo" : string.Empty;
					// Bundle and asset names are built from PublicBrandName, and any of these
					// loads may yield null, which makes the apply phase use the keys chosen above.
					squircle = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, $"Mob_Brand_Logo_{viewModel.Tournament.PublicBrandName}");
					bg = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, viewModel.Tournament.IsPublicFinalStage ? "Mob_Table_Public_Bg_Final" : "Mob_Table_Public_Bg_Normal");
					table = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, viewModel.Tournament.IsPublicFinalStage ? "Mob_Table_Public_Final" : "Mob_Table_Public_Normal");

					// A missing branded table sprite sets isFinalTable, which later drives _topDim
					// on non-standalone builds.
					if (table == null)
                    {
						isFinalTable = true;
                    }
				}
				else
				{
					// These defaults remain when no case below overrides them.
					bgImage = "ggi_Mob_Table_NLH_Bg_RingGame";
					tableImage = "ggi_Mob_Table_NLH";
					brandLogoImageKey = string.Empty;
					gameLogoKey = string.Empty;
					isBrandSeries = false;

					// None2 and any variant not listed leave gameLogoKey empty.
					switch (viewModel.Game)
					{
						case GameVariant2.Holdem:
							gameLogoKey = "ggi_table_logo_NLH";
							break;
						case GameVariant2.Omaha4:
							gameLogoKey = "ggi_table_logo_PLO";
							break;
						case GameVariant2.Omaha5:
							gameLogoKey = "ggi_table_logo_PLO5";
							break;
						case GameVariant2.SixPlusHo:
							gameLogoKey = "ggi_table_logo_SHO";
							break;
						case GameVariant2.Omaha6:
							gameLogoKey = "ggi_table_logo_PLO6";
							break;
						case GameVariant2.Omaha4HL:
							gameLogoKey = "ggi_table_logo_PLO_Hi-Lo";
							break;
						case GameVariant2.Omaha5HL:
							gameLogoKey = "ggi_table_logo_PLO5_Hi-Lo";
							break;
						case GameVariant2.Omaha6HL:
							gameLogoKey = "ggi_table_logo_PLO6_Hi-Lo";
							break;
						case GameVariant2.None2:
							break;
					}

					// Tournament checks run in priority order: FinalTable, then bounty, then short
					// deck, then Omaha, else NLH. For example, No 5 with FinalTable false, a
					// bounty and Game SixPlusHo gets the bounty keys, not the short-deck ones.
					if (viewModel.Tournament.No > 0)
					{
						if (viewModel.Tournament.FinalTable)
						{
							bgImage = "ggi_Mob_Table_Final_BG";
							tableImage = "ggi_Mob_Table_Final";
							isFinalTable = true;
                        }
						else if(viewModel.Tournament.HasBounty())
						{
							bgImage = "ggi_Mob_Table_Bounty_Bg_Tournament";
							tableImage = "ggi_Mob_Table_Bounty";
						}
						else if (GameVariant2.SixPlusHo == viewModel.Game)
						{
							bgImage = "ggi_Mob_Table_ShortDeck_Bg_Tournament";
							tableImage = "ggi_Mob_Table_ShortDeck";
						}
						else if (PokerGameExtensions.IsOmahaVariant(viewModel.Game))
						{
							bgImage = "ggi_Mob_Table_PLO_Bg_Tournament";
							tableImage = "ggi_Mob_Table_PLO";
						}
						else
						{
							bgImage = "ggi_Mob_Table_NLH_Bg_Tournament";
							tableImage = "ggi_Mob_Table_NLH";
						}
					}
					else if (GameVariant2.SixPlusHo == viewModel.Game)
					{
						bgImage = "ggi_Mob_Table_ShortDeck_Bg_RingGame";
						tableImage = "ggi_Mob_Table_ShortDeck";
					}
					else if (PokerGameExtensions.IsOmahaVariant(viewModel.Game))
					{
						bgImage = "ggi_Mob_Table_PLO_Bg_RingGame";
						tableImage = "ggi_Mob_Table_PLO";
					}
					else
					{
						bgImage = "ggi_Mob_Table_NLH_Bg_RingGame";
						tableImage = "ggi_Mob_Table_NLH";
					}
				}
			}
			else
			{
				// The desktop path mirrors the mobile one with PC keys, but it never sets
				// isFinalTable, so that flag stays false here.
				bgImage = "ggi_PC_Table_NLH_Bg_RingGame";
				tableImage = "ggi_PC_Table_NLH";
				gameLogoKey = string.Empty;

				if (NumberFormatting.IsZero(viewModel.ClubNo))
				{
					isBrandSeries = true;

					if (viewModel.Tournament.HasBounty())
					{
						bgImage = "ggi_PC_Table_Bounty_Bg_Tournament";
						tableImage = "ggi_PC_Table_Bounty";
					}
					else if (viewModel.Tournament.IsPublicFinalStage)
					{
						bgImage = "ggi_PC_Table_Public_Bg_Final";
						tableImage = "ggi_PC_Table_Public_Final";
					}
					else
					{
						bgImage = "ggi_PC_Table_Public_Bg_Normal";
						tableImage = "ggi_PC_Table_Public_Normal";
					}

					brandLogoImageKey = !string.IsNullOrEmpty(viewModel.Tournament.PublicBrandName) ? "ggi_PC_Brand_Logo_AlraNo" : string.Empty;
					squircle = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, $"PC_Brand_Logo_{viewModel.Tournament.PublicBrandName}");
					bg = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, viewModel.Tournament.IsPublicFinalStage ? "PC_Table_Public_Bg_Final" : "PC_Table_Public_Bg_Normal");
					table = Singleton2<AssetBundleManager>.Instance.LoadSprite(viewModel.Tournament.PublicBrandName, viewModel.Tournament.IsPublicFinalStage ? "PC_Table_Public_Final" : "PC_Table_Public_Normal");
				}
				else
				{
					bgImage = "ggi_PC_Table_NLH_Bg_RingGame";
					tableImage = "ggi_PC_Table_NLH";
					brandLogoImageKey = string.Empty;
					gameLogoKey = string.Empty;
					isBrandSeries = false;

					switch (viewModel.Game)
					{
						case GameVariant2.Holdem:
							gameLogoKey = "ggi_table_logo_NLH";
							break;
						case GameVariant2.Omaha4:
							gameLogoKey = "ggi_table_logo_PLO";
							break;
						case GameVariant2.Omaha5:
							gameLogoKey = "ggi_table_logo_PLO5";
							break;
						case GameVariant2.SixPlusHo:
							gameLogoKey = "ggi_table_logo_SHO";
							break;
						case GameVariant2.Omaha6:
							gameLogoKey = "ggi_table_logo_PLO6";
							break;
						case GameVariant2.Omaha4HL:
							gameLogoKey = "ggi_table_logo_PLO_Hi-Lo";
							break;
						case GameVariant2.Omaha5HL:
							gameLogoKey = "ggi_table_logo_PLO5_Hi-Lo";
							break;
						case GameVariant2.Omaha6HL:
							gameLogoKey = "ggi_table_logo_PLO6_Hi-Lo";
							break;
						case GameVariant2.None2:
							break;
					}

					// Same priority order as the mobile tournament branch, without raising
					// isFinalTable on FinalTable.
					if (viewModel.Tournament.No > 0)
					{
						if (viewModel.Tournament.FinalTable)
						{
							bgImage = "ggi_PC_Table_Final_BG";
							tableImage = "ggi_PC_Table_Final";
						}
						else if (viewModel.Tournament.HasBounty())
						{
							bgImage = "ggi_PC_Table_Bounty_Bg_Tournament";
							tableImage = "ggi_PC_Table_Bounty";
						}
						else if (GameVariant2.SixPlusHo == viewModel.Game)
						{
							bgImage = "ggi_PC_Table_ShortDeck_Bg_Tournament";
							tableImage = "ggi_PC_Table_ShortDeck";
						}
						else if (PokerGameExtensions.IsOmahaVariant(viewModel.Game))
						{
							bgImage = "ggi_PC_Table_PLO_Bg_Tournament";
							tableImage = "ggi_PC_Table_PLO";
						}
						else
						{
							bgImage = "ggi_PC_Table_NLH_Bg_Tournament";
							tableImage = "ggi_PC_Table_NLH";
						}
					}
					else if (GameVariant2.SixPlusHo == viewModel.Game)
					{
						bgImage = "ggi_PC_Table_ShortDeck_Bg_RingGame";
						tableImage = "ggi_PC_Table_ShortDeck";
					}
					else if (PokerGameExtensions.IsOmahaVariant(viewModel.Game))
					{
						bgImage = "ggi_PC_Table_PLO_Bg_RingGame";
						tableImage = "ggi_PC_Table_PLO";
					}
					else
					{
						bgImage = "ggi_PC_Table_NLH_Bg_RingGame";
						tableImage = "ggi_PC_Table_NLH";
					}
				}
			}

			// The brand logo is replaced only when _gameLogoImage is valid and a brand key was
			// chosen; a loaded squircle sprite wins over the key.
			if (isBrandSeries)
			{
				//logo image를 끈다
				if (UnityExtensions.IsValid(_gameLogoImage))
				{
					UnityExtensions.SetActiveIfChanged(_gameLogoImage.gameObject, false);

					//squircle 이미지를 교체해 준다
					if (!string.IsNullOrEmpty(brandLogoImageKey))
					{
						if (UnityExtensions.IsValid(squircle))
						{
							SetImage(squircle, _brandLogoImage);
						}
						else
						{
							SetImage(brandLogoImageKey, _brandLogoImage);
						}
					}
				}
			}
			else
			{
				//brand logo image를 끈다
				if (UnityExtensions.IsValid(_brandLogoImage))
				{
					// An empty gameLogoKey still reaches SetImage, where it becomes the bare
					// folder prefix.
					UnityExtensions.SetActiveIfChanged(_brandLogoImage.gameObject, false);

					SetImage(gameLogoKey, _gameLogoImage);
				}
			}

			// _topDim is left untouched on standalone builds; elsewhere it mirrors isFinalTable.
			if (UnityExtensions.IsValid(_topDim) && !AppEnvironment.IsStandaloneBuild())
			{
				_topDim.SetActive(isFinalTable);
			}

			if (UnityExtensions.IsValid(_tableImage))
			{
                // The table is offset down 50 units on desktop and 90 on mobile.
                float tablePosY = AppEnvironment.IsDesktopGameClient() ? -50 : -90;
				if (UnityExtensions.IsValid(table))
				{
					SetImage(table, _tableImage);
					_tableImage.GetComponent<RectTransform>().localPosition = new Vector3(0, tablePosY, 0);
					_tableImage.SetNativeSize();
				}
				else
				{
					// Positioning and SetNativeSize wait for onLoaded, so the native size comes
					// from the sprite that actually loaded rather than from the previous one.
					SetImage(tableImage, _tableImage, () =>
					{
					    _tableImage.GetComponent<RectTransform>().localPosition = new Vector3(0, tablePosY, 0);
						_tableImage.SetNativeSize();
					});
				}
			}

			// The early return keeps the key-based load below from overwriting the branded
			// background.
			if (UnityExtensions.IsValid(bg))
			{
				SetImage(bg, _bgImage);
				return;
			}

			SetImage(bgImage, _bgImage);
		}

		/// <summary>
		/// Cancels a still-loading addressable request on the same Image so a late key load cannot
		/// replace this sprite. It also kills any running fade and resets the colour to opaque
		/// white.
		/// </summary>
		void SetImage(Sprite sprite, Image image)
		{
			if (image.TryGetComponent<LoaderSprite>(out var loaderSprite)
				&& loaderSprite.State == LoaderAddressable.LoadState.Loading)
			{
				Singleton2<ImageLoader>.Instance.RemoveLoader(loaderSprite);
			}

			UnityExtensions.SetActiveIfChanged(image.gameObject, true);

			image.DOKill();
			image.color = Color.white;
			image.sprite = sprite;
		}

		/// <summary>
		/// Reads the unscaled width: UpdateSize's localScale does not change sizeDelta.
		/// </summary>
		public float TableWidth => _tableImage.rectTransform.sizeDelta.x;

		void SetImage(string key, Image image, Action onLoaded = null)
		{
			// For example, "ggi_PC_Table_NLH" on desktop becomes "PC/ggi_PC_Table_NLH".
			key = AppEnvironment.IsDesktopGameClient() ? "PC/" + key : "Mobile/" + key;

			// The callback runs later, so it first checks that the Image still exists. It then
			// fades alpha from 0 to 1 over 0.12 seconds, and OnKill restores full white if the
			// fade is cut short, for instance by DOKill in the sprite overload. onLoaded runs
			// after the fade starts.
			if (Singleton2<ImageLoader>.Instance.TryQueueSpriteForAddress(key, image, () =>
			{
				if (!UnityExtensions.IsValid(image)) return;

				UnityExtensions.SetActiveIfChanged(image.gameObject, true);

				image.DOKill();
				image.color = new Color(1, 1, 1, 0);
				image.DOFade(1, 0.12f).SetEase(Ease.OutQuad).OnKill(() => image.color = Color.white);

				onLoaded?.Invoke();
            }, true))
			{
				// While the load is queued the image stays hidden until the callback reactivates
				// it; if queuing fails, the image's state is left as it was.
				UnityExtensions.SetActiveIfChanged(image.gameObject, false);
				return;
			}
		}

		/// <summary>
		/// A true skip leaves all scales and sizes unchanged.
		/// </summary>
		public void UpdateSize(bool skip)
		{
			if (skip)
			{
				return;
			}

			float scale = LayoutManager.CurrentStyle.GetScaleFactor();
			_tableImage.gameObject.transform.localScale = new Vector3(scale, scale, 1);
			// The background's parent width is the scaled table width with zero height, e.g. scale
			// 0.8 and table width 1000 give 800.
			_bgImage.transform.parent.GetComponent<RectTransform>().sizeDelta = new Vector2(scale * _tableImage.GetComponent<RectTransform>().sizeDelta.x, 0);
			_bgImage.gameObject.transform.localScale = new Vector3(scale, scale, 1);
		}

	}
}
