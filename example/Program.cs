/*
 * Logs the command-line text after the log path to a file, then logs the NotImplementedException
 * thrown when an event logger is requested, and prints the file.
 */
using System;
using System.IO;
using FlasherLogger.AbstractFlasher;
using FlasherLogger.FactoryFlasher;
using FlasherLogger.FlasherEnums;

namespace FlasherLogger.Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string logPath = args[0];
            AbstractLogger factory = new FactoryLogger();
            // Joins every argument after the path; with the path alone the count is zero and an
            // empty message is logged.
            factory.GetLogType(LogTypes.FileLog).RecordLog(LogLevel.Info, string.Join(" ", args, 1, args.Length - 1), logPath);
            try
            {
                factory.GetLogType(LogTypes.EventLog);
            }
            catch (NotImplementedException ex)
            {
                factory.GetLogType(LogTypes.ExceptionLog).RecordLog(LogLevel.Error, ex.ToString(), logPath);
            }
            Console.Write(File.ReadAllText(logPath));
        }
    }
}
