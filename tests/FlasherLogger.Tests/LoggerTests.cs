/*
 * Tests the logger factory with xUnit. GetLogType must return a new FileLog or ExceptionLog on
 * each call and throw NotImplementedException for event and database types. Log contents are
 * matched against regexes built by Entry. Each test writes to its own temp file and deletes it in
 * finally. A concurrency test checks that two logger instances appending to one path keep every
 * entry intact.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using FlasherLogger.AbstractFlasher;
using FlasherLogger.FactoryFlasher;
using FlasherLogger.FlasherEnums;
using FlasherLogger.FlasherInterface;
using FlasherLogger.FlasherLoggerTypes;
using Xunit;

namespace FlasherLogger.Tests
{
    public class LoggerTests
    {
        private readonly AbstractLogger factory = new FactoryLogger();

        private static string Entry(string logMsg, LogLevel logLevel)
        {
            // Escaping the message lets exception text with regex characters match literally. The
            // time line matches any non-empty text. The closing separator uses
            // Environment.NewLine, so on Unix it ends in "--\n", while the inner breaks are always
            // \r\n.
            return "--\r\nMessage: " + Regex.Escape(logMsg) + "\r\nLevel: " + logLevel + "\r\nTime: [^\r\n]+\r\n--" + Regex.Escape(Environment.NewLine);
        }

        private static string NewLogPath()
        {
            // A GUID name keeps tests from sharing or reusing a file.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
        }

        private void RecordEntries(LogTypes logTypes, string logPath)
        {
            for (int i = 0; i < 1000; i++)
            {
                factory.GetLogType(logTypes).RecordLog(LogLevel.Info, "entry", logPath);
            }
        }

        [Fact]
        public void GetLogTypeGivesANewLoggerOfTheType()
        {
            Assert.IsType<FileLog>(factory.GetLogType(LogTypes.FileLog));
            Assert.IsType<ExceptionLog>(factory.GetLogType(LogTypes.ExceptionLog));
            // Two separate calls are compared, so the factory must not cache instances.
            Assert.NotSame(factory.GetLogType(LogTypes.FileLog), factory.GetLogType(LogTypes.FileLog));
        }

        [Theory]
        [InlineData(LogTypes.EventLog)]
        [InlineData(LogTypes.DatabaseLog)]
        public void GetLogTypeThrowsForUnsupportedTypes(LogTypes logTypes)
        {
            Assert.Throws<NotImplementedException>(() => factory.GetLogType(logTypes));
        }

        [Fact]
        public void FileLogCreatesTheFileThenAppendsEntriesInOrder()
        {
            string logPath = NewLogPath();
            try
            {
                ILogger logger = factory.GetLogType(LogTypes.FileLog);
                logger.RecordLog(LogLevel.Info, "first", logPath);
                logger.RecordLog(LogLevel.Fail, "second", logPath);
                // The ^ and \z anchors demand exactly these two entries in write order. The first
                // write must create the file, and the second must append rather than overwrite.
                Assert.Matches("^" + Entry("first", LogLevel.Info) + Entry("second", LogLevel.Fail) + "\\z", File.ReadAllText(logPath));
            }
            finally
            {
                File.Delete(logPath);
            }
        }

        [Fact]
        public void SeparateLoggersWritingOnePathConcurrentlyLoseNoEntry()
        {
            string logPath = NewLogPath();
            try
            {
                Thread thread = new Thread(() => RecordEntries(LogTypes.ExceptionLog, logPath));
                thread.Start();
                RecordEntries(LogTypes.FileLog, logPath);
                thread.Join();
                // Multiline anchors each match at a line start, so interleaved writes break
                // entries and drop the count below 1000 plus 1000.
                Assert.Equal(2000, Regex.Matches(File.ReadAllText(logPath), "^" + Entry("entry", LogLevel.Info), RegexOptions.Multiline).Count);
            }
            finally
            {
                File.Delete(logPath);
            }
        }

        [Fact]
        public void ExceptionLogRecordsAMultiLineException()
        {
            string logPath = NewLogPath();
            // The appended line gives the message extra embedded newlines, which must appear
            // verbatim within a single entry.
            string ex = new InvalidOperationException("broken").ToString() + Environment.NewLine + "at line two";
            try
            {
                factory.GetLogType(LogTypes.ExceptionLog).RecordLog(LogLevel.Error, ex, logPath);
                Assert.Matches("^" + Entry(ex, LogLevel.Error) + "\\z", File.ReadAllText(logPath));
            }
            finally
            {
                File.Delete(logPath);
            }
        }
    }
}
