namespace FT2toFT3SettingsConverter
{
    /// <summary>
    /// One point, then the label text: the rest of the line, spaces and all.
    /// </summary>
    public class TextTool : GraphicTool
    {
        public string Text { get; set; }

        public TextTool(string line) : base(line, 1, false)
        {
            Text = Helper.GetOneEntityBeforeNewLine(ref WorkLine);
        }
    }
}
