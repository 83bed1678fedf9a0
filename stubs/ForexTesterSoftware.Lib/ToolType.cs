// Stand-in for the outside ForexTesterSoftware.Lib library: the tool types that are used.
namespace ForexTesterSoftware.Lib
{
    public enum ToolType
    {
        obj_Unknown,
        obj_AnyObject,
        obj_HLine,
        obj_Ray,
        obj_TrendLine
    }
}
