/*
 * Turns an emoji name into a sprite on one seat image. Each public method asks the atlas manager
 * singleton for the sprite afresh and writes it straight onto _emoji_image. Nothing is cached or
 * remembered, so the last call wins, and the manager's Instance must be available whenever any of
 * them runs.
 */
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Observables;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;


using Cysharp.Threading.Tasks;

using tortenia;
using System.Runtime.CompilerServices;
using Loxodon.Framework.Contexts;

namespace RALVEREL {
    /// <summary>
    /// Chat emoji image on a player seat. Every setter below does the same thing: it looks up the
    /// sprite by name in the emoji atlas and shows it.
    /// </summary>
    public class PlayerSeat_ChatEmoji_Image : UIMonoBehaviour {
        /// <summary>
        /// The only state; it must be assigned on the prefab before any setter runs, as every
        /// method dereferences it without a check.
        /// </summary>
        [SerializeField]
        private Image _emoji_image;

        /// <summary>
        /// The numbered variants and ShowInfo have identical bodies, so any of them may be the one
        /// wired up from outside.
        /// </summary>
        public void SetEmojiSprite01(string emojiName) {
            // Whatever GetEmojiSprite returns for an unknown name is assigned unchanged.
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        /// <summary>
        /// None of the setters enables the image or its GameObject, so a sprite set while it is
        /// hidden shows only once something else activates it.
        /// </summary>
        public void SetEmojiSprite02(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite03(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite04(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite05(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        /// <summary>
        /// Calling two of these in a row, for instance SetEmojiSprite05 then SetEmojiSprite06,
        /// leaves just the second name's sprite; no earlier sprite is restored.
        /// </summary>
        public void SetEmojiSprite06(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite07(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite08(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite09(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        /// <summary>
        /// The name is passed through as given, so any trimming or case handling rests with
        /// GetEmojiSprite.
        /// </summary>
        public void SetEmojiSprite10(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite11(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite12(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite13(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite14(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        /// <summary>
        /// Despite its name this shows no extra data; it is the same sprite swap as the numbered
        /// setters, and the console's show command lists it among them.
        /// </summary>
        public void ShowInfo(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite15(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite16(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        public void SetEmojiSprite17(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }

        /// <summary>
        /// The numbered setters run from 01 to 18 with ShowInfo placed between 14 and 15; the order
        /// has no effect on behaviour.
        /// </summary>
        public void SetEmojiSprite18(string emojiName) {
            _emoji_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(emojiName);
        }
    }
}
