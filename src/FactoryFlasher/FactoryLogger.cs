/*
 * Builds a new logger on every call by switching on a LogTypes value, so callers get independent
 * instances that still share one static write lock.
 */
using System;
using FlasherLogger.AbstractFlasher;
using FlasherLogger.FlasherEnums;
using FlasherLogger.FlasherInterface;
using FlasherLogger.FlasherLoggerTypes;

namespace FlasherLogger.FactoryFlasher
{
    public class FactoryLogger : AbstractLogger
    {
        public override ILogger GetLogType(LogTypes logTypes)
        {
            switch (logTypes)
            {
                case LogTypes.FileLog:
                    return new FileLog();
                case LogTypes.ExceptionLog:
                    return new ExceptionLog();
                // EventLog, DatabaseLog and any out-of-range cast value land here and throw.
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
