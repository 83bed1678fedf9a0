/*
 * Two-point tool without levels. Its ToolType is mapped from ToolName, which the base constructor
 * has already read.
 */
using ForexTesterSoftware.Lib;

namespace FT2toFT3SettingsConverter
{
    public class LineTool : GraphicTool
    {
        public ToolType ToolType { get; set; }

        public LineTool(string line) : base(line, 2, false)
        {
            ToolType = Helper.GetToolTypeByString(ToolName);
        }
    }
}
