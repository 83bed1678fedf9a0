/*
 * Drawn tool parsed as three points with no level list.
 */
namespace FT2toFT3SettingsConverter
{
    public class Triangle : GraphicTool
    {
        public Triangle(string line) : base(line, 3, false)
        {
        }
    }
}
