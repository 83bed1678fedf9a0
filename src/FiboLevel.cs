/*
 * Reads one Fibo level by taking fields off the front of a working copy of the text, in order:
 * value, text, color, line type, width; each call reads from what the previous one left.
 */
using ForexTesterSoftware.Lib;

namespace FT2toFT3SettingsConverter
{
    /// <summary>
    /// One Fibo level: "value text color lineType width", as cut out by Helper.GetFiboLevel.
    /// </summary>
    public class FiboLevel
    {
        public string Value { get; set; }
        public string Text { get; set; }
        public string Color { get; set; }
        public LineType LineType { get; set; }
        public string Width { get; set; }

        public FiboLevel(string level)
        {
            string work = level;
            Value = Helper.GetOneEntity(ref work);
            Text = Helper.GetOneEntity(ref work);
            // Color and line type are converted from their tokens, while value, text and width
            // stay as raw text.
            Color = Helper.GetColor(Helper.GetOneEntity(ref work));
            LineType = Helper.GetLineTypeByText(Helper.GetOneEntity(ref work));
            Width = Helper.GetOneEntity(ref work);
        }
    }
}
