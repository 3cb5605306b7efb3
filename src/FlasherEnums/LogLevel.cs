/*
 * Severity levels, which entries print by name, and logger kinds that the factory selects.
 */
namespace FlasherLogger.FlasherEnums
{
    public enum LogLevel
    {
        Info = 0,
        Warn,
        Debug,
        Error,
        Fail,
    }

    public enum LogTypes
    {
        FileLog = 0,
        EventLog,
        DatabaseLog,
        ExceptionLog,
    }
}
