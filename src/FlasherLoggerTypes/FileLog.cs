/*
 * Formats a framed entry holding the message, its level and the local time, then appends it to the
 * file at logPath, which is created if absent.
 */
using System;
using System.IO;
using FlasherLogger.FlasherEnums;
using FlasherLogger.FlasherInterface;

namespace FlasherLogger.FlasherLoggerTypes
{
    public class FileLog : ILogger
    {
        /// <summary>
        /// Static, so all FileLog instances share it, and ExceptionLog reuses this same object.
        /// </summary>
        protected internal static readonly object lockObj = new object();

        public void RecordLog(LogLevel logLevel, string logMsg,string logPath)
        {
            string convertMsg;
            convertMsg = string.Format("Message: {0}\r\nLevel: {1}\r\nTime: {2}",logMsg,logLevel,DateTime.Now);
            convertMsg = "--\r\n" + convertMsg + "\r\n--";
            // Held while the file is open, so writers in this process never interleave their
            // entries.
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
