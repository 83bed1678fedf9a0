/*
 * Drawn tool parsed as a level list followed by three points.
 */
namespace FT2toFT3SettingsConverter
{
    public class FiboChanel : GraphicTool
    {
        public FiboChanel(string line) : base(line, 3, true)
        {
        }
    }
}
