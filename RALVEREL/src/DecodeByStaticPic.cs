using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Decodes a QR code from a Texture and prints the decoded string to a Text.
/// </summary>
public class DecodeByStaticPic : MonoBehaviour
{
    public Texture2D targetTex;
    public Text resultText;

    /// <summary>
    /// Every public Decode method does the same work: it decodes targetTex and writes the result to
    /// resultText. They differ only by name, so any of them can be wired to a UI event.
    /// </summary>
    public void Decode()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        // The decoder's result is shown unchanged.
        resultText.text = txt;
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void DecodeTargetTextureNow()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTextureOnClick()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTexture()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTextureFromButton()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTextureAgain()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTextureOnTap()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }

    public void DecodeTargetTextureInView()
    {
        string txt = QRCodeDecodeController.DecodeByStaticPic(targetTex);

        resultText.text = txt;
    }
}
