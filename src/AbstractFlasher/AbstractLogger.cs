/*
 * Declares the factory contract that maps a LogTypes value to an ILogger.
 */
using FlasherLogger.FlasherEnums;
using FlasherLogger.FlasherInterface;

namespace FlasherLogger.AbstractFlasher
{
    public abstract class AbstractLogger
    {
        public abstract ILogger GetLogType(LogTypes logTypes);
    }
}
