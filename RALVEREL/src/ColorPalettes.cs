/// <summary>
/// Holds three shared palette objects, each created by the static constructor before the class is
/// first used, so any code can read them without setup.
/// </summary>
public static class ColorPalettes {
    public static ColorTheme3 Color;
    public static CsvColorPalette CsvColor;
    public static ColorTableProvider SOColor;
    static ColorPalettes() {
        Color = new ColorTheme3();
        CsvColor = new CsvColorPalette();
        SOColor = new ColorTableProvider();
        Color = new ColorTheme3();
        CsvColor = new CsvColorPalette();
        SOColor = new ColorTableProvider();
    }
}
