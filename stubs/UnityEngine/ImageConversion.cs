// Stand-in for Unity (UnityEngine): PNG/JPG encoding and decoding of textures through System.Drawing; an image it can't decode gives a blank texture of the size its header gives.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace UnityEngine
{
    public static class ImageConversion
    {
        public static byte[] EncodeToPNG(this Texture2D tex) => Encode(tex, ImageFormat.Png, 100);

        public static byte[] EncodeToJPG(this Texture2D tex) => Encode(tex, ImageFormat.Jpeg, 75);

        public static byte[] EncodeToJPG(this Texture2D tex, int quality) => Encode(tex, ImageFormat.Jpeg, quality);

        public static bool LoadImage(this Texture2D tex, byte[] data) => LoadImage(tex, data, false);

        /// <summary>
        /// markNonReadable is ignored, so the texture stays readable after loading. In Unity,
        /// passing true frees the CPU copy of the pixels, and reading them back afterwards fails.
        /// </summary>
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length == 0)
            {
                return false;
            }
            try
            {
                using (MemoryStream ms = new MemoryStream(data))
                using (Bitmap bmp = new Bitmap(ms))
                {
                    tex.Reinitialize(bmp.Width, bmp.Height);
                    Color32[] pixels = new Color32[bmp.Width * bmp.Height];
                    for (int y = 0; y < bmp.Height; y++)
                    {
                        for (int x = 0; x < bmp.Width; x++)
                        {
                            System.Drawing.Color c = bmp.GetPixel(x, y);
                            pixels[(bmp.Height - 1 - y) * bmp.Width + x] = new Color32(c.R, c.G, c.B, c.A);
                        }
                    }
                    tex.SetPixels32(pixels);
                    return true;
                }
            }
            catch (Exception)
            {
                // An image that can't be decoded still returns true here if its PNG or JPEG header
                // gives a size, and the texture becomes a blank one of that size. Unity returns
                // false for data it can't decode.
                if (TryHeaderSize(data, out int w, out int h))
                {
                    tex.Reinitialize(w, h);
                    return true;
                }
                return false;
            }
        }

        // Width and height from a PNG or JPEG header.
        internal static bool TryHeaderSize(byte[] d, out int width, out int height)
        {
            width = height = 0;
            if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
            {
                width = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                height = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return width > 0 && height > 0;
            }
            if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF)
                    {
                        i++;
                        continue;
                    }
                    byte marker = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        height = (d[i + 5] << 8) | d[i + 6];
                        width = (d[i + 7] << 8) | d[i + 8];
                        return width > 0 && height > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }

        private static byte[] Encode(Texture2D tex, ImageFormat format, int quality)
        {
            int w = tex.width, h = tex.height;
            Color32[] pixels = tex.GetPixels32();
            using (Bitmap bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb))
            {
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color32 c = pixels[(h - 1 - y) * w + x];
                        bmp.SetPixel(x, y, System.Drawing.Color.FromArgb(c.a, c.r, c.g, c.b));
                    }
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    if (format.Equals(ImageFormat.Jpeg))
                    {
                        ImageCodecInfo codec = Array.Find(ImageCodecInfo.GetImageEncoders(), e => e.FormatID == ImageFormat.Jpeg.Guid);
                        EncoderParameters ps = new EncoderParameters(1);
                        ps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Mathf.Clamp(quality, 1, 100));
                        bmp.Save(ms, codec, ps);
                    }
                    else
                    {
                        bmp.Save(ms, format);
                    }
                    return ms.ToArray();
                }
            }
        }
    }
}
