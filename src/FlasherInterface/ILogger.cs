/*
 * Logger contract with two RecordLog overloads; FileLog writes only through the level-and-path
 * overload.
 */
using FlasherLogger.FlasherEnums;

namespace FlasherLogger.FlasherInterface
{
    public interface ILogger
    {
        void RecordLog(LogLevel logLevel, string logMsg, string logPath);

        void RecordLog(string logMsg, string logMethodName = "");
    }
}
