/*
 * Drawn tool parsed as a level list followed by two points.
 */
namespace FT2toFT3SettingsConverter
{
    public class TimeZones : GraphicTool
    {
        public TimeZones(string line) : base(line, 2, true)
        {
        }
    }
}
