/*
 * Drawn tool parsed as exactly two points and no levels.
 */
namespace FT2toFT3SettingsConverter
{
    public class RectangleTool : GraphicTool
    {
        public RectangleTool(string line) : base(line, 2, false)
        {
        }
    }
}
