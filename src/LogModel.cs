/*
 * Wraps a single log string passed to its only constructor.
 */
namespace PSX.NET.MSFS.Shared
{
    public class LogModel
    {
        public string Log;

        public LogModel(string log)
        {
            Log = log;
        }
    }
}
