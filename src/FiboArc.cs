/*
 * Drawn tool parsed as a level list followed by two points.
 */
namespace FT2toFT3SettingsConverter
{
    public class FiboArc : GraphicTool
    {
        public FiboArc(string line) : base(line, 2, true)
        {
        }
    }
}
