/*
 * Drives a club display made of a club image component and five membership marker objects.
 * SetClubImg and ApplyClubImageCopy both store the image name and forward the number and name to
 * the club image when it is valid. InitData hides every membership marker, but only when a club
 * image is assigned.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIClub : MonoBehaviour
    {
        [SerializeField] private ClubImage _club_image;     //!< クラブ画像
        [SerializeField] private GameObject[] _membership_images_obj;   //!< メンバーシップ画像オブジェクト
        
        private TextureSprite _spriteCache;
        private string _nameImg;                            //!< 取得画像された名前

        /// <summary>
        /// メンバーシップの表示
        /// </summary>
        public void SetMembershipGrade(int grade)
        {
            for (int i = 0; i < 5; i++)
            {
                // Grade n shows the first n markers: grade 3 activates indices 0-2, grade 0 or
                // below shows none, and 5 or more shows all five. The array needs at least five
                // entries.
                var is_active = i <= (grade - 1);
                // SetActive is called only when the state actually differs.
                if (is_active != _membership_images_obj[i].activeSelf)
                {
                    _membership_images_obj[i].SetActive(is_active);
                }
            }
        }

        /// <summary>
        /// クラブ画像の取得表示
        /// </summary>
        public void SetClubImg(int imageNo, string imageName)
        {
            _nameImg = imageName;
            if (UnityExtensions.IsValid(_club_image))
            {
                _club_image.SetClubImage(imageNo, imageName);
            }
        }

        /// <summary>
        /// クラブ画像の取得表示（ラベル付き）
        /// </summary>
        public void ApplyClubImageCopy(int imageNo, string imageName)
        {
            _nameImg = imageName;
            if (UnityExtensions.IsValid(_club_image))
            {
                _club_image.SetClubImage(imageNo, imageName);
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void InitData()
        {
            if (UnityExtensions.IsValid(_club_image))
            {
                // メンバーシップ画像を初期化（全非表示）
                SetMembershipGrade(0);
            }
        }
    }
}
