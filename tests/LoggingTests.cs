/*
 * Checks LogContext: the default entry format, level dropping, null handling, filters and custom
 * formatters. LogContext's settings are static and shared, so the assembly-wide attribute turns
 * off parallel test runs. Each test also sets its own target in the constructor and restores
 * level, filter and formatter in Dispose.
 */
using System;
using System.Collections.Generic;
using CALTAVIA.Common.Logging;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALTAVIA.Tests
{
    /// <summary>
    /// Each test logs under its own name, since LogContext keeps one logger per name.
    /// </summary>
    public class LoggingTests : IDisposable
    {
        /// <summary>
        /// Keeps each entry's formatted text in order for assertions.
        /// </summary>
        private class ListTarget : LogTarget
        {
            public readonly List<string> Lines = new List<string>();

            public void Log(string name, LogLevel level, DateTime datetime, string formattedMessage, object message, object[] args)
            {
                Lines.Add(formattedMessage);
            }
        }

        /// <summary>
        /// Produces "name:message" with no level or newline, so its output can be told apart from
        /// the default format.
        /// </summary>
        private class NameFormatter : LogFormatter
        {
            public string Format(string name, LogLevel level, DateTime datetime, object message, object[] args)
            {
                return name + ":" + message;
            }
        }

        private readonly ListTarget target = new ListTarget();

        public LoggingTests()
        {
            LogContext.Target = target;
        }

        /// <summary>
        /// Resets the shared settings after each test, so the next test sees DEBUG level and the
        /// default format with no filter.
        /// </summary>
        public void Dispose()
        {
            LogContext.Target = null;
            LogContext.Level = LogLevel.DEBUG;
            LogContext.Filter = null;
            LogContext.Formatter = null;
        }

        [Fact]
        public void LogsEachLevelInTheDefaultFormat()
        {
            Logger logger = LogContext.GetLogger("levels");
            logger.LogDebug("d");
            logger.LogInfo("text {0}", 1);
            logger.LogWarn("w");
            logger.LogError("e");
            // The default format is "[level letter]@logger name-> text" plus a newline. For
            // example, LogInfo("text {0}", 1) gives "[I]@levels-> text 1" and a newline.
            Assert.Equal(new[] { "[D]@levels-> d" + Environment.NewLine, "[I]@levels-> text 1" + Environment.NewLine,
                "[W]@levels-> w" + Environment.NewLine, "[E]@levels-> e" + Environment.NewLine }, target.Lines);
        }

        [Fact]
        public void CachedLoggerWritesToALaterTarget()
        {
            // The logger is fetched before the target changes, yet it writes to the new target.
            // This shows the target is read when an entry is logged.
            Logger logger = LogContext.GetLogger("cached");
            ListTarget later = new ListTarget();
            LogContext.Target = later;
            logger.LogInfo("moved");
            Assert.Equal(new[] { "[I]@cached-> moved" + Environment.NewLine }, later.Lines);
        }

        [Fact]
        public void DropsEntriesUnderTheLevel()
        {
            LogContext.Level = LogLevel.WARN;
            Logger logger = LogContext.GetLogger("level");
            logger.LogInfo("dropped");
            logger.LogWarn("kept");
            Assert.Equal(new[] { "[W]@level-> kept" + Environment.NewLine }, target.Lines);
        }

        [Fact]
        public void PrintsNullMessageAndLeavesTextWithoutArgs()
        {
            Logger logger = LogContext.GetLogger("null");
            logger.LogInfo(null);
            // A null message is printed as "null", and null args leave "{0}" unformatted.
            logger.LogInfo("v={0}", (object[])null);
            Assert.Equal(new[] { "[I]@null-> null" + Environment.NewLine, "[I]@null-> v={0}" + Environment.NewLine }, target.Lines);
        }

        [Fact]
        public void FilterDropsWhatItRefuses()
        {
            // Entries for which the filter returns false are dropped, so only "open" reaches the
            // target.
            LogContext.Filter = (level, text) => !text.Contains("secret");
            Logger logger = LogContext.GetLogger("filter");
            logger.LogInfo("secret");
            logger.LogInfo("open");
            Assert.Equal(new[] { "[I]@filter-> open" + Environment.NewLine }, target.Lines);
        }

        [Fact]
        public void CustomFormatterTextReachesTheTarget()
        {
            LogContext.Formatter = new NameFormatter();
            LogContext.GetLogger("custom").LogError("boom");
            // The custom formatter's text reaches the target as it is, with no newline added.
            Assert.Equal(new[] { "custom:boom" }, target.Lines);
        }
    }
}
