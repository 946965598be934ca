using System.Linq;
using UnityEngine.UI;

namespace RALVEREL {
    /// <summary>
    /// CustomImage에 사용되는 로드 세팅
    /// </summary>
    [System.Serializable]
    public class CustomImageLoadSetting {
        /// <summary>
        /// 카테고리 enum 값
        /// </summary>
        public AssetCategory Category { get; private set; }
    
        /// <summary>
        /// 로컬에 저장되는 파일 명 문자열
        /// </summary>
        public string FileName { get; private set; }
    
        /// <summary>
        /// 서버로 보낼 때 쓰는 이름
        /// </summary>
        public string SendName { get; }
    
        /// <summary>
        /// 이미지 형식
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// 폴더 명
        /// </summary>
        public string FolderName { get; private set; }

        /// <summary>
        /// 로컬 파일 경로
        /// </summary>
        public string LocalPath { get; private set; }
    
        /// <summary>
        /// 다운로드용 URL
        /// </summary>
        public string Url { get; private set; }
    
        /// <summary>
        /// For categories outside both case groups, FileName, SendName and Url stay null and the
        /// path is built from a null name.
        /// </summary>
        public CustomImageLoadSetting(AssetCategory category, string fileName, string extension) {
            Category = category;

            switch (Category) {
                case AssetCategory.Banner:
                case AssetCategory.Brand:
                case AssetCategory.Club:
                case AssetCategory.Common:
                    SendName = fileName;
                    FileName = fileName;
                    break;

                // Here the argument is a full URL kept for download; only its last segment becomes
                // the local name, e.g. "a/b/x1f9" gives "x1f9".
                case AssetCategory.AvatarCustom:
                case AssetCategory.Splash:
                case AssetCategory.SlotCasino:
                    // Url is set only for these three categories.
                    Url      = fileName;
                    SendName = fileName;
                    FileName = fileName.Split('/').Last(); // url random image hash
                    break;
            }

            Extension  = extension;

            FolderName = ClubImageExtensions.ToFolderName(Category);
            // The local path uses the derived FileName, so two URLs ending in the same segment
            // resolve to the same file.
            LocalPath  = ClubImageExtensions.ResolveFolderPath(FileName, Category, null);
        }

        public override string ToString() {
            // Joins folder, file name and extension with underscores, e.g. folder "club", file
            // "logo", extension "png" gives "club_logo_png".
            return ClubImageExtensions.ToFolderName(Category) + "_" + FileName + "_" + Extension;
        }
    }
}
