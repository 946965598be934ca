/*
 * Shows a row of recommended emoji buttons next to a player seat and sends the one the player taps
 * as a chat message. Show or ShowFromSecondEmoji stores the packet and game key and loads a sprite
 * for each image. Enabling the object fades the buttons in one after another, and five seconds
 * later Hide clears them. A tap uses the stored packet and key, so one of the Show methods must
 * run first.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using RALVEREL;

namespace RALVEREL
{
    public class PlayerSeat_Recommand_Emoji : UIMonoBehaviour
    {
        /// <summary>
        /// Matched to _emoji_group_fade_canvas by index, so that array must be at least as long as
        /// this one.
        /// </summary>
        [SerializeField] private Image[] _recommand_emoji_images;
        [SerializeField] private CanvasGroup[] _emoji_group_fade_canvas;

        
        /// <summary>
        /// Its datas entries supply both the sprite names and the text sent on a tap, each at the
        /// same index as the image.
        /// </summary>
        private ClubPackets2.P_Chat_Reco_Emoji_INFO _recommand_emoji_pck;
        protected long _gcKey;

        /// <summary>
        /// Each wait is i*0.1 seconds and the waits add up, so the fades start at 0, 0.1, 0.3 and
        /// 0.6 seconds for four buttons.
        /// </summary>
        IEnumerator appear(){
            for (int i = 0; i < _recommand_emoji_images.Length; i++)
            {
                if (UnityExtensions.IsValid(_emoji_group_fade_canvas[i])){
                    yield return new WaitForSeconds(i * 0.1f);
                    _emoji_group_fade_canvas[i].DOFade(1, 0.35f).SetEase(Ease.Linear);
                }
            }
            // Runs after the last fade starts, then closes the panel unless a tap has closed it
            // already.
            yield return new WaitForSeconds(5f);
            Hide();
        }
    
        [SerializeField] private float _pos5CardX = 15, _pos6CardX = 30;

        /// <summary>
        /// Snaps to the seat's position, then moves right by the offset for its hole-card count.
        /// For example, x 100 with 5 cards becomes 115 with the default offset.
        /// </summary>
        public void Reposition(Transform tr, GameVariant2 pos){
            var lookSlot =  CardExtensions.GetHoleCardCount(pos);
            this.transform.position = tr.position;
            switch(lookSlot){
                default:
                break;
                case 5:UiTextHelpers.SetAnchoredX(rectTransform, rectTransform.anchoredPosition.x+_pos5CardX);
                break;
                case 6:UiTextHelpers.SetAnchoredX(rectTransform, rectTransform.anchoredPosition.x+_pos6CardX);
                break;
            }
        }

        /// <summary>
        /// data.datas must have at least as many entries as there are images.
        /// </summary>
        public void Show( long gcKey, ClubPackets2.P_Chat_Reco_Emoji_INFO data){
            this.SetActive(true);
            _recommand_emoji_pck = data;
            _gcKey = gcKey;
            for (int i = 0;i<_recommand_emoji_images.Length;i++){
                _recommand_emoji_images[i].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(data.datas[i].ToString());
            }
        }

        /// <summary>
        /// Kills any running tweens and resets alpha to 0 before the staggered fade-in starts.
        /// </summary>
        private void OnEnable() {
            for (int i = 0; i < _recommand_emoji_images.Length; i++){
                if (UnityExtensions.IsValid(_emoji_group_fade_canvas[i])) {
                    _emoji_group_fade_canvas[i].DOKill();
                    _emoji_group_fade_canvas[i].alpha= 0;
                }
            }
            StartCoroutine(appear());
        }

        public void Hide(){

            for (int i = 0; i < _recommand_emoji_images.Length; i++){
                if (UnityExtensions.IsValid(_emoji_group_fade_canvas[i])) {
                    _emoji_group_fade_canvas[i].DOKill();
                    _emoji_group_fade_canvas[i].alpha= 0;
                }
            }

            this.SetActive(false);

        }

        /// <summary>
        /// The panel stays open if SendChat returns false, so the player can tap again.
        /// </summary>
        public void OnClickSendEmoji(int idx){
            bool has_send = NetworkHub.Sender.SendChat(_gcKey, ChatItemKind.Emoji, _recommand_emoji_pck.datas[idx].ToString());
            if(has_send){
                Hide();
            }
        }

        /// <summary>
        /// Hole-card count 7 uses the 5-card offset and count 2 uses the 6-card offset.
        /// </summary>
        public void RepositionForCardSeat(Transform tr, GameVariant2 pos){
            var lookSlot =  CardExtensions.GetHoleCardCount(pos);
            this.transform.position = tr.position;
            switch(lookSlot){
                default:
                break;
                case 7:UiTextHelpers.SetAnchoredX(rectTransform, rectTransform.anchoredPosition.x+_pos5CardX);
                break;
                case 2:UiTextHelpers.SetAnchoredX(rectTransform, rectTransform.anchoredPosition.x+_pos6CardX);
                break;
            }
        }

        public void ShowFromSecondEmoji( long gcKey, ClubPackets2.P_Chat_Reco_Emoji_INFO data){
            this.SetActive(true);
            _recommand_emoji_pck = data;
            _gcKey = gcKey;
            // Starts at index 1, so the first image keeps the sprite it had before.
            for (int i = 1;i<_recommand_emoji_images.Length;i++){
                _recommand_emoji_images[i].sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(data.datas[i].ToString());
            }
        }
    }
}
