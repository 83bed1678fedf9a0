namespace FT2toFT3SettingsConverter
{
    /// <summary>
    /// The head is followed by a point count, then that many points.
    /// </summary>
    public class PolyLineTool : GraphicTool
    {
        public PolyLineTool(string line) : base(line, 0, false)
        {
            ReadPoints(int.Parse(Helper.GetOneEntity(ref WorkLine)));
        }
    }
}
