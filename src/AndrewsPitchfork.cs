/*
 * Drawn tool parsed as three points with no level list.
 */
namespace FT2toFT3SettingsConverter
{
    public class AndrewsPitchfork : GraphicTool
    {
        public AndrewsPitchfork(string line) : base(line, 3, false)
        {
        }
    }
}
