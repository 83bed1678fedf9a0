/*
 * Drawn tool parsed as two points with no level list.
 */
namespace FT2toFT3SettingsConverter
{
    public class LinearRegressiveChanel : GraphicTool
    {
        public LinearRegressiveChanel(string line) : base(line, 2, false)
        {
        }
    }
}
