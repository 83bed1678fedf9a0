/*
 * Drawn tool parsed as a level list followed by two points.
 */
namespace FT2toFT3SettingsConverter
{
    public class FiboFan : GraphicTool
    {
        public FiboFan(string line) : base(line, 2, true)
        {
        }
    }
}
