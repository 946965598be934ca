/*
 * Hand-history row that shows a message next to a wifi icon, choosing one of two fixed sprite and
 * tint pairs from the disconnect flag.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGame_Hand_History_disconnect_item : MonoBehaviour
	{
		[SerializeField]
		private Text _msg_text;

		[SerializeField]
		private Image _wifi_img;

		public void ShowInfo(string message, bool isDisconnected)
		{
			_msg_text.text = message;
			// Each branch sets both the sprite and the colour, so a reused row never keeps the
			// previous state's look.
			if (isDisconnected)
			{
				_wifi_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Icn_Wifi2");
				_wifi_img.color = new Color(0.8980392f, 0.25882354f, 0.25882354f, 1f);
			}
			else
			{
				_wifi_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_Icn_Wifi1");
				_wifi_img.color = new Color(0.25882354f, 0.5882353f, 0.8980392f, 1f);
			}
		}
	}
}
