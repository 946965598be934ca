// Stand-in for the QR code reader asset (QRCodeDecodeController): no decoder here, so no code is found in a picture.
using UnityEngine;

public class QRCodeDecodeController
{
    public static string DecodeByStaticPic(Texture2D texture)
    {
        return string.Empty;
    }
}
