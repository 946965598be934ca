/// <summary>
/// Holds four buy-in text strings in public mutable fields, each set by name from the matching
/// constructor argument.
/// </summary>
public class BuyInTextSet {
	public string SELECTION_LINE;
	public string COMMON_TEXT;
	public string BUYIN_TEXT;
	public string BUYIN_LINE_TEXT;

	public BuyInTextSet(string commonText, string selectionLine, string buyInText, string buyInLineText) {
		SELECTION_LINE = selectionLine;
		COMMON_TEXT = commonText;
		BUYIN_TEXT = buyInText;
		BUYIN_LINE_TEXT = buyInLineText;
	}
}
