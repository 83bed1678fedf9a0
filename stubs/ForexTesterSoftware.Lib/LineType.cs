// Stand-in for the outside ForexTesterSoftware.Lib library: the named pen styles; other integers
// still cast.
namespace ForexTesterSoftware.Lib
{
    public enum LineType
    {
        Solid = 0,
        Dash = 1,
        Dot = 2,
        DashDot = 3,
        DashDotDot = 4
    }
}
