using FlasherLogger.FlasherEnums;
using FlasherLogger.FlasherInterface;
using System;
using System.IO;

namespace FlasherLogger.FlasherLoggerTypes
{
  public class ExceptionLog : ILogger
    {
        /// <summary>
        /// Lock is FileLog's static one, so writes through every FileLog and ExceptionLog are
        /// serialised, though each factory call creates a new logger.
        /// </summary>
        protected static readonly object lockObj = FileLog.lockObj;

        public void RecordLog(LogLevel logLevel, string ex, string logPath)
        {
            string convertMsg;
            convertMsg = string.Format("Message: {0}\r\nLevel: {1}\r\nTime: {2}", ex, logLevel, DateTime.Now);
            // Each entry is bracketed by "--" lines so multi-line messages stay grouped.
            convertMsg = "--\r\n" + convertMsg + "\r\n--";
            lock (lockObj)
            {
                using (StreamWriter streamWriter = new StreamWriter(logPath, true))
                {
                    streamWriter.WriteLine(convertMsg);
                    streamWriter.Close();
                }
            }
        }

        public void RecordLog(string logMsg, string logMethodName)
        {
            throw new NotImplementedException();
        }
    }
}
