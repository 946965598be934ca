/// <summary>
/// Writes rows as comma-separated UTF-8 text, overwriting any existing file at the path.
/// </summary>
public class CsvWriter : System.IO.StreamWriter
{
    public void WriteCsvRow(LineTextList row)
    {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        bool flag = true;
        foreach (string text in row)
        {
            if (!flag)
            {
                stringBuilder.Append(',');
            }
            // Fields containing a quote, comma or line break are wrapped in quotes with inner
            // quotes doubled, e.g. a"b becomes "a""b".
            if (text.IndexOfAny(new char[]
            {
					'"',
					',',
					'\r',
					'\n'
            }) != -1)
            {
                stringBuilder.AppendFormat("\"{0}\"", text.Replace("\"", "\"\""));
            }
            else
            {
                stringBuilder.Append(text);
            }
            flag = false;
        }
        // The joined line is also stored back on the row before being written.
        row.LineText = stringBuilder.ToString();
        this.WriteLine(row.LineText);
    }

    public CsvWriter(string path) : base(path, false, System.Text.Encoding.UTF8)
    {
    }
}
