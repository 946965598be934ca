/*
 * Finds the child Text labels named "Text" and "Data" once in Awake, then lets callers set the
 * data string and recolor both labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIText : MonoBehaviour
{
	public Color Text_Color = new  Color (0.5921569f, 0.5921569f, 0.5921569f);
	public Color Text_Data_Color = new  Color (1, 1, 1);

	private Text _text;
	private Text _textData;

	#region Unity Callback

	void Awake()
	{
		Transform link;
		// If a child is missing, its field stays null and the later methods skip it.
		if (null != (link = gameObject.transform.Find("Text")))
		{
			_text = link.GetComponent<Text>();
		}

		if (null != (link = gameObject.transform.Find("Data")))
		{
			_textData = link.GetComponent<Text>();
		}
	}

	#endregion

	public void SetData(string text)
	{
		if( null != _textData)
		{
			_textData.text = text;
		}
	}

	public void Init(Color color1, Color color2)
	{
		// The colors are stored even when neither label was found.
		Text_Color = color1;
		Text_Data_Color = color2;

		if ( null != _text)
		{
			_text.color = Text_Color;
		}
		
		if ( null != _textData)
		{
			_textData.color = Text_Data_Color;
		}
	}
}
