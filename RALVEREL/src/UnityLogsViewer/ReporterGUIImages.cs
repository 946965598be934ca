/*
 * Holds the textures used to draw a log viewer GUI. Icons and a scroller skin are assigned in the
 * Unity inspector, and six row backgrounds are built in code at Awake. The generated ones are
 * marked NonSerialized, so they are not saved with the component and are recreated each time it
 * wakes.
 */
using System;
using UnityEngine;

namespace UnityLogsViewer
{
    public class ReporterGUIImages : MonoBehaviour
    {
        [NonSerialized]
        public Texture2D even_logImage;
        [NonSerialized]
        public Texture2D odd_logImage;
        [NonSerialized]
        public Texture2D even_logImage_warning;
        [NonSerialized]
        public Texture2D odd_logImage_warning;
        [NonSerialized]
        public Texture2D even_logImage_error;
        [NonSerialized]
        public Texture2D odd_logImage_error;

        public Texture2D clearImage;
        public Texture2D collapseImage;
        public Texture2D clearOnNewSceneImage;
        public Texture2D chartImage;
        public Texture2D showTimeImage;
        public Texture2D showSceneImage;
        public Texture2D userImage;
        public Texture2D showMemoryImage;
        public Texture2D softwareImage;
        public Texture2D dateImage;
        public Texture2D showFpsImage;
        public Texture2D infoImage;
        public Texture2D saveLogsImage;
        public Texture2D searchImage;
        public Texture2D copyImage;
        public Texture2D closeImage;
        public Texture2D flaskImage;
        public Texture2D buildFromImage;
        public Texture2D systemInfoImage;
        public Texture2D graphicsInfoImage;
        public Texture2D backImage;

        public Texture2D logImage;
        public Texture2D warningImage;
        public Texture2D errorImage;
        public Texture2D barImage;
        public Texture2D button_activeImage;
        public Texture2D selectedImage;

        public GUISkin reporterScrollerSkin;

        void Awake()
        {
            // Even and odd rows differ slightly in RGB so that adjacent rows alternate in shade.
            // Warning rows lower blue (0.89 to 0.49), error rows lower both green and blue, and
            // all six share alpha 0.639.
            even_logImage = CreateTexture1(new Color(0.859f, 0.882f, 0.89f, 0.639f));
            odd_logImage = CreateTexture1(new Color(0.812f, 0.839f, 0.851f, 0.639f));
            even_logImage_warning = CreateTexture1(new Color(0.859f, 0.882f, 0.49f, 0.639f));
            odd_logImage_warning = CreateTexture1(new Color(0.812f, 0.839f, 0.451f, 0.639f));
            even_logImage_error = CreateTexture1(new Color(0.859f, 0.482f, 0.49f, 0.639f));
            odd_logImage_error = CreateTexture1(new Color(0.812f, 0.439f, 0.451f, 0.639f));
        }

        Texture2D CreateTexture1(Color color)
        {
            // A 2x2 ARGB32 texture without mipmaps, filled pixel by pixel. Apply uploads the
            // SetPixel changes, which otherwise never reach the GPU.
            Texture2D tex = new Texture2D(2, 2, TextureFormat.ARGB32, false);
            for (int y = 0; y < tex.height; ++y)
            {
                for (int x = 0; x < tex.width; ++x)
                {
                    tex.SetPixel(x, y, color);
                }
            }
            tex.Apply();
            return tex;
        }
    }
}
