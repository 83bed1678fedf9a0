using System.Collections.Generic;
using ForexTesterSoftware.Lib;

namespace FT2toFT3SettingsConverter
{
    /// <summary>
    /// One drawn object: "name color lineType width [levelCount level...] point... [rest]", where a
    /// point is "yyyy.MM.dd HH:mm price". Times and prices stay as the raw text from the line.
    /// </summary>
    public abstract class GraphicTool
    {
        public string ToolName { get; set; }
        public string Color { get; set; }
        public LineType LineType { get; set; }
        public string Width { get; set; }
        public List<FiboLevel> Levels { get; set; }
        public List<string> Times { get; set; }
        public List<string> Prices { get; set; }
        /// <summary>
        /// What is left of the line after the parts read so far.
        /// </summary>
        protected string WorkLine;

        protected GraphicTool(string line, int pointCount, bool hasLevels)
        {
            WorkLine = line;
            ToolName = Helper.GetOneEntity(ref WorkLine);
            Color = Helper.GetColor(Helper.GetOneEntity(ref WorkLine));
            LineType = Helper.GetLineTypeByText(Helper.GetOneEntity(ref WorkLine));
            Width = Helper.GetOneEntity(ref WorkLine);
            Levels = new List<FiboLevel>();
            if (hasLevels)
            {
                int levelCount = int.Parse(Helper.GetOneEntity(ref WorkLine));
                for (int i = 0; i < levelCount; i++)
                {
                    Levels.Add(Helper.GetFiboLevel(ref WorkLine));
                }
            }
            Times = new List<string>();
            Prices = new List<string>();
            ReadPoints(pointCount);
        }

        protected void ReadPoints(int count)
        {
            for (int i = 0; i < count; i++)
            {
                Times.Add(Helper.GetDateTime(ref WorkLine));
                Prices.Add(Helper.GetOneEntity(ref WorkLine));
            }
        }
    }
}
