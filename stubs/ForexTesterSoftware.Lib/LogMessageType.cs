// Stand-in for the outside ForexTesterSoftware.Lib library: the one message type that is used.
namespace ForexTesterSoftware.Lib
{
    public enum LogMessageType
    {
        Error
    }
}
