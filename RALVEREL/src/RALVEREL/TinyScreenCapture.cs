/*
 * Captures the current screen to a texture and hands it to the native share sheet, in two
 * variants. The tournament path keeps its texture in a field so that the share callback SaveImage
 * can write it to the device gallery under a timestamped name and then destroy it. The club path
 * writes the capture to a PNG in the temporary cache, destroys the texture at once and shares the
 * file by path. It only logs the share result.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

namespace RALVEREL
{
    public class TinyScreenCapture : MonoBehaviour
    {
        [Header("Prefix for saved filed.")] public string fileName = "screenshoot";

        /// <summary>
        /// Holds the tournament capture between ShareScreenshot and the SaveImage callback, which
        /// destroys it.
        /// </summary>
        Texture2D texture;

        IEnumerator ShareScreenshot(string tournament_title_)
        {
            // Pixels are read only after the frame has finished rendering, so the capture holds
            // the complete frame.
            yield return new WaitForEndOfFrame();
            texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGBA32, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();
            yield return null;
            var pngBytes = texture.EncodeToPNG();

            new NativeShare()
                .AddFile(texture, "Image.png")
                .SetSubject("AlraNo Tournament Share").SetText($"{Singleton2<UserAccount>.Instance.GetNickname()} Tournament Result\nhttps://link.example/tournament")
                .SetTitle(tournament_title_)
                .SetCallback(SaveImage)
                .Share();
        }

        public void OnClickCapture(string tournament_title_)
        {
            StartCoroutine(ShareScreenshot(tournament_title_));
        }


        public void SaveImage(NativeShare.ShareResult result, string shareTarget)
        {
            var now = System.DateTime.Now;
            // The day-first timestamp, down to the second, keeps saves made at different times
            // from sharing a file name.
            string path_date = now.ToString("dd_MM_yyyy_HH_mm_ss");
            NativeGallery.SaveImageToGallery(texture, "alraNo", fileName + "_" + path_date + ".png");
            Destroy(texture);
        }

        public void OnClickCaptureClub(string club_name_)
        {
            StartCoroutine(ShareClubScreenshot(club_name_));
        }
        IEnumerator ShareClubScreenshot(string club_name_)
        {

            // Waits for end of frame before reading the pixels.
            yield return new WaitForEndOfFrame();
            var clubTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            clubTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            clubTexture.Apply();

            // The file name is fixed, so each club share overwrites the previous capture in the
            // cache.
            string path = Path.Combine(Application.temporaryCachePath, "sharedimg.png");
            File.WriteAllBytes(path, clubTexture.EncodeToPNG());
            Destroy(clubTexture);
            yield return null;

            new NativeShare()
                .AddFile(path)
                .SetSubject($"{club_name_} Club")
                .SetText("Club Share")
                .SetCallback((result, shareTarget) => Debug.Log("Share result: " + result + ", selected app: " + shareTarget))
                .Share();
        }

        void Awake()
        {
        }
    }
}
