/*
 * Builds the IMGUI GUIStyle set for an in-game log viewer from a texture set and two size values.
 * Every style is a public field that stays null until BuildStyles runs, and IsInit records that it
 * has run. Font sizes are derived from _fontSize, and log rows share one base style that is copied
 * once for each even/odd and severity texture, so the viewer can alternate row backgrounds and
 * tint warnings and errors.
 */
using UnityEngine;
using UnityLogsViewer;

public class LogViewerStyles
{
	#region Vars

	public GUIStyle None;
	public GUIStyle Bar;
	public GUIStyle ButtonActive;
	public GUIStyle LowerCenterLabel;
	public GUIStyle MiddleLeftTextField;

	// Log Rect
	public GUIStyle Back;
	public GUIStyle EvenLog;
	public GUIStyle OddLog;
	public GUIStyle EvenLogWarning;
	public GUIStyle OddLogWarning;
	public GUIStyle EvenLogError;
	public GUIStyle OddLogError;
	public GUIStyle LogButton;
	public GUIStyle SelectedLog;
	public GUIStyle SelectedLogFont;

	// lower rect
	public GUIStyle StackLabel;
	public GUIStyle Scroller;

	// Screen shot
	public GUIStyle Screen;
	public GUIStyle SliderBack;
	public GUIStyle SliderThumb;


    /// <summary>
    /// Becomes true as the first step of BuildStyles, letting callers build the styles once and
    /// reuse them.
    /// </summary>
    public bool IsInit { get; private set; } = false;
	#endregion

	#region Public Methods

	/// <summary>
	/// MiddleLeftTextField is copied from GUI.skin.textField, and Unity allows GUI.skin to be read
	/// only during OnGUI, so this must be called from there.
	/// </summary>
	public void BuildStyles( ReporterGUIImages images, float _fontSize, float _height)
	{
		IsInit = true;

		// The casts truncate. A _fontSize of 50 gives largeFont 30 and mediumFont 10, and 45 gives
		// 27 and 9; mediumFont is used only as left and right padding.
		int largeFont = (int)( _fontSize * 0.6f );
		int mediumFont = (int)(_fontSize * 0.2f);

		// None
		None = new GUIStyle();
		None.clipping = TextClipping.Clip;
		None.border = new RectOffset( 0, 0, 0, 0 );
		None.normal.background = null;
		None.fontSize = largeFont;
		None.alignment = TextAnchor.MiddleCenter;

		// Console screen Bottom Buttons
		LowerCenterLabel = new GUIStyle();
		LowerCenterLabel.clipping = TextClipping.Clip;
		LowerCenterLabel.border = new RectOffset( 0, 0, 0, 0 );
		LowerCenterLabel.normal.background = null;
		LowerCenterLabel.fontSize = (int)(_fontSize * 0.4f);
		LowerCenterLabel.fontStyle = FontStyle.Bold;
		LowerCenterLabel.alignment = TextAnchor.LowerCenter;

		// Console screen Middle left text field
		int paddingLeft = (int)Mathf.Max(10, _fontSize * 0.2f);
		// Horizontal padding never goes below 10. A _fontSize of 40 gives 8, which is raised to
		// 10, while 100 gives 20.
		MiddleLeftTextField = new GUIStyle( GUI.skin.textField );
		MiddleLeftTextField.padding = new RectOffset(paddingLeft, paddingLeft, 0, 0 );
		MiddleLeftTextField.fontSize = largeFont;
		MiddleLeftTextField.fontStyle = FontStyle.Bold;
		MiddleLeftTextField.alignment = TextAnchor.MiddleLeft;

		// Console screen Top Bar
		Bar = new GUIStyle();
		Bar.border = new RectOffset( 1, 1, 1, 1 );
		Bar.normal.background = images.barImage;
		Bar.active.background = images.button_activeImage;
		Bar.alignment = TextAnchor.MiddleCenter;
		Bar.margin = new RectOffset( 1, 1, 1, 1 );
		Bar.clipping = TextClipping.Clip;
		Bar.fontSize = largeFont;

		// Console screen Bottom Button
		ButtonActive = new GUIStyle();
		ButtonActive.border = new RectOffset( 1, 1, 1, 1 );
		ButtonActive.normal.background = images.button_activeImage;
		ButtonActive.alignment = TextAnchor.MiddleCenter;
		ButtonActive.margin = new RectOffset( 1, 1, 1, 1 );
		ButtonActive.fontSize = largeFont;

		// Backrect for screen
		Back = new GUIStyle();
		Back.normal.background = images.even_logImage;
		Back.clipping = TextClipping.Clip;
		Back.fontSize = largeFont;

		// button with text on the left
		LogButton = new GUIStyle();
		// The row height is the full _fontSize while the text is 60% of it, which leaves vertical
		// space around each line.
		LogButton.fixedHeight = _fontSize;
		LogButton.clipping = TextClipping.Overflow;
		LogButton.alignment = TextAnchor.MiddleLeft;
		LogButton.fontSize = largeFont;
		LogButton.padding = new RectOffset(mediumFont, mediumFont, 0, 0);

		// Useful for custom big list
		GUIStyle defaultGUIStyle = new GUIStyle();
		// This base is copied by the six row styles below, so any change to it must be made before
		// those copies to reach them.
		defaultGUIStyle.fixedHeight = _fontSize;
		defaultGUIStyle.clipping = TextClipping.Overflow;
		defaultGUIStyle.alignment = TextAnchor.UpperLeft;
		defaultGUIStyle.imagePosition = ImagePosition.ImageLeft;
		defaultGUIStyle.fontSize = largeFont;

		// The GUIStyle copy constructor gives each row style its own background while keeping the
		// shared height, alignment and font settings.
		EvenLog = new GUIStyle(defaultGUIStyle);
		EvenLog.normal.background = images.even_logImage;
		
		EvenLogWarning = new GUIStyle(defaultGUIStyle);
		EvenLogWarning.normal.background = images.even_logImage_warning;
		
		EvenLogError = new GUIStyle(defaultGUIStyle);
		EvenLogError.normal.background = images.even_logImage_error;

		OddLog = new GUIStyle(defaultGUIStyle);
		OddLog.normal.background = images.odd_logImage;
		
		OddLogWarning = new GUIStyle(defaultGUIStyle);
		OddLogWarning.normal.background = images.odd_logImage_warning;
		
		OddLogError = new GUIStyle(defaultGUIStyle);
		OddLogError.normal.background = images.odd_logImage_error;

		SelectedLog = new GUIStyle();
		SelectedLog.normal.background = images.selectedImage;
		SelectedLog.fixedHeight = _fontSize;
		SelectedLog.clipping = TextClipping.Overflow;
		SelectedLog.alignment = TextAnchor.MiddleLeft;
		SelectedLog.normal.textColor = Color.white;
		SelectedLog.fontSize = largeFont;

		// This differs from SelectedLog in that it clips its text and adds mediumFont padding on
		// both sides.
		SelectedLogFont = new GUIStyle();
		SelectedLogFont.normal.background = images.selectedImage;
		SelectedLogFont.fixedHeight = _fontSize;
		SelectedLogFont.clipping = TextClipping.Clip;
		SelectedLogFont.alignment = TextAnchor.MiddleLeft;
		SelectedLogFont.normal.textColor = Color.white;
		SelectedLogFont.fontSize = largeFont;
		SelectedLogFont.padding = new RectOffset(mediumFont, mediumFont, 0, 0);

		// Big log
		StackLabel = new GUIStyle();
		// Word wrap lets long stack traces break across lines instead of running past the panel.
		StackLabel.wordWrap = true;
		StackLabel.fontSize = largeFont;
		StackLabel.alignment = TextAnchor.MiddleLeft;
		StackLabel.padding = new RectOffset(mediumFont, mediumFont, 0, 0);

		Scroller = new GUIStyle();
		Scroller.normal.background = images.barImage;

		Screen = new GUIStyle();
		Screen.clipping = TextClipping.Clip;
		Screen.alignment = TextAnchor.LowerCenter;
		Screen.fontSize = largeFont;
		Screen.wordWrap = true;

		// slider
		SliderBack = new GUIStyle();
		SliderBack.normal.background = images.barImage;
		SliderBack.border = new RectOffset( 1, 1, 1, 1 );
		// Slider sizes follow _height: a value of 50 gives a track 40 high and a thumb 60 wide and
		// 40 high.
		SliderBack.fixedHeight = _height*0.8f;

		SliderThumb = new GUIStyle();
		SliderThumb.normal.background = images.selectedImage;
		SliderThumb.fixedWidth = _height * 1.2f;
		SliderThumb.fixedHeight = _height * 0.8f;
    }

	#endregion
}
