// Stand-in for the outside ForexTesterSoftware.Lib library. The real class loads the indicator DLL
// in its Windows host; this one only checks that the file begins with "MZ", as a Windows DLL does.
using System;
using System.IO;

namespace ForexTesterSoftware.Lib
{
    public class IndicatorParameters
    {
        public string FilePath { get; }

        public IndicatorParameters(string filePath)
        {
            var head = new byte[2];
            using (var stream = File.OpenRead(filePath))
            {
                if (stream.Read(head, 0, 2) != 2 || head[0] != 'M' || head[1] != 'Z')
                {
                    throw new BadImageFormatException("Not a Windows DLL", filePath);
                }
            }
            FilePath = filePath;
        }
    }
}
