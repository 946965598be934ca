using UnityEngine.UI.ProceduralImage;
using UnityEngine;

/// <summary>
/// Gives every corner a radius of half the shorter side; e.g. a 100×40 rect gets 20, producing a
/// pill shape.
/// </summary>
[Modifier("Round")]
public class RoundModifier : ProceduralImageModifier
{
	public override Vector4 CalculateRadius(Rect imageRect)
	{
		var min = Mathf.Min(imageRect.width, imageRect.height) * 0.5f;
		return new Vector4(min, min, min, min);
	}
}
