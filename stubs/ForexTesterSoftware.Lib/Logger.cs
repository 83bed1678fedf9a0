// Stand-in for the outside ForexTesterSoftware.Lib logger: writes each entry as one line to
// standard error.
using System;

namespace ForexTesterSoftware.Lib
{
    public class Logger
    {
        public static Logger Instance { get; } = new Logger();

        public void Log(string message, LogMessageType type)
        {
            Console.Error.WriteLine(type + ": " + message);
        }

        public void LogException(Exception ex, string message)
        {
            Console.Error.WriteLine(LogMessageType.Error + ": " + message + " " + ex.GetType().Name + ": " + ex.Message);
        }
    }
}
