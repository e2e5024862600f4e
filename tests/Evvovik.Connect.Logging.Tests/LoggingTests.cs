/*
 * xUnit tests that drive the library through NLog's in-memory target and compare every written
 * line exactly. Each test first calls Configure, which swaps the global NLog configuration for one
 * rule and a fresh MemoryTarget whose layout joins logger, level, NDC, message and exception with
 * '|'. Loggers come from LogManager.GetLogger, so the tests cover the class messages, the separate
 * 'Call.'-prefixed trace logger, the shared NDC stack and fail-safe formatting.
 */
using System;
using System.Globalization;

using Evvovik.Connect.Logging.Interfaces;
using LogLevel = NLog.LogLevel;
using NLog.Config;
using NLog.Targets;
using Xunit;

namespace Evvovik.Connect.Logging.Tests
{
    // NLog's configuration is global, so every test lives in this one class and none runs in
    // parallel with another.
    public class LoggingTests
    {
        /// <summary>
        /// Class messages are written under the type's full name.
        /// </summary>
        private static readonly string Name = typeof(LoggingTests).FullName;

        private static MemoryTarget Configure(LogLevel minLevel, string loggerNamePattern = "*")
        {
            var target = new MemoryTarget { Layout = "${logger}|${level}|${ndc}|${message}|${exception}" };
            var config = new LoggingConfiguration();
            // One rule covers minLevel up to Fatal for logger names that match the pattern; '*'
            // matches all of them, and a narrower pattern shows which logger a line came from.
            config.AddRule(minLevel, LogLevel.Fatal, target, loggerNamePattern);
            // Assigning the configuration replaces the earlier one, so the previous target and its
            // lines are dropped.
            NLog.LogManager.Configuration = config;
            return target;
        }

        private static IClassLogger GetLogger()
        {
            return LogManager.GetLogger(typeof(LoggingTests));
        }

        [Fact]
        public void GetLoggerWritesUnderTheClassFullName()
        {
            MemoryTarget target = Configure(LogLevel.Debug);

            GetLogger().Log.Info("hello");

            // Empty NDC and exception fields leave neighbouring separators, as in 'Info||hello|'.
            Assert.Equal(new[] { Name + "|Info||hello|" }, target.Logs);
        }

        [Fact]
        public void WritesEveryFormAndHonoursDisabledLevels()
        {
            MemoryTarget target = Configure(LogLevel.Debug);
            ILogger log = GetLogger().Log;
            // Using ',' as the decimal separator proves that the provider reaches the formatting.
            var comma = new NumberFormatInfo { NumberDecimalSeparator = "," };

            log.Error("failed", new InvalidOperationException("boom"));
            log.Info(42, new InvalidOperationException("boom"));
            log.WarnFormat(comma, "x={0}", 1.5);
            log.Fatal(() => "generated");

            Assert.Equal(new[]
            {
                Name + "|Error||failed|boom",
                Name + "|Info||42|boom",
                Name + "|Warn||x=1,5|",
                Name + "|Fatal||generated|",
            }, target.Logs);

            // The logger obtained earlier is kept, so its level checks must follow the new rule
            // without being fetched again.
            target = Configure(LogLevel.Warn);
            bool invoked = false;
            log.Debug(() => { invoked = true; return "never"; });

            Assert.False(log.IsDebugEnabled);
            Assert.True(log.IsWarnEnabled);
            Assert.False(invoked);
            Assert.Empty(target.Logs);
        }

        [Fact]
        public void CallTracingIsSwitchedApartFromTheClassMessages()
        {
            // Only loggers named 'Call.*' pass, so the trace is written and the class's own Debug
            // message is not.
            MemoryTarget target = Configure(LogLevel.Debug, "Call.*");

            GetLogger().EnterCall("Open", "path", "a.txt", "mode", 2);
            GetLogger().Log.Debug("own");

            // Arguments are paired as name='value'; the int 2 is written as '2'.
            Assert.Equal(new[] { "Call." + Name + "|Debug||enter>  Open(path='a.txt', mode='2')|" }, target.Logs);

            // With the exact class name as the pattern, the own message passes and the 'Call.'
            // trace is filtered out.
            target = Configure(LogLevel.Debug, Name);
            GetLogger().EnterCall("Open");
            GetLogger().Log.Debug("own");

            Assert.Equal(new[] { Name + "|Debug||own|" }, target.Logs);
        }

        [Fact]
        public void NestedDiagnosticsContextIsSharedByAllLoggers()
        {
            // Only System.String's logger is written, yet the context pushed through this class's
            // NDC appears there.
            MemoryTarget target = Configure(LogLevel.Debug, "System.String");
            INestedDiagnosticsContext ndc = GetLogger().NDC;
            IClassLogger other = LogManager.GetLogger(typeof(string));
            // The stack is global, so anything left by earlier code is cleared before the
            // assertions.
            ndc.Clear();

            using (ndc.Push("x"))
            {
                other.Log.Info("in");
            }
            // Disposing the Push result removed 'x', so this line has an empty NDC field.
            other.Log.Info("out");

            Assert.Equal(new[] { "System.String|Info|x|in|", "System.String|Info||out|" }, target.Logs);

            // Pushes through either logger land on one stack, and GetAllMessages lists the newest
            // first.
            ndc.Push("a");
            other.NDC.Push("b");
            ndc.Push("c");
            Assert.Equal("c", other.NDC.TopMessage);
            Assert.Equal(new[] { "c", "b", "a" }, other.NDC.GetAllMessages());
            Assert.Equal("c", other.NDC.Pop());
            other.NDC.Clear();
            Assert.Empty(ndc.GetAllMessages());
        }

        /// <summary>
        /// The rows cover a valid format, an out-of-range index and null args; the last two fall
        /// back to the '(invalid format string): ' text.
        /// </summary>
        [Theory]
        [InlineData("x={0}", "x=5", 5)]
        [InlineData("x={1}", "(invalid format string): x={1} 5", 5)]
        [InlineData("x={0}", "(invalid format string): x={0} ", null)]
        public void FormatWithExceptionNeverThrowsAndKeepsTheException(string format, string expected, params object[] args)
        {
            MemoryTarget target = Configure(LogLevel.Debug);

            GetLogger().Log.ErrorFormat(format, new InvalidOperationException("boom"), args);

            Assert.Equal(new[] { Name + "|Error||" + expected + "|boom" }, target.Logs);
        }

        /// <summary>
        /// The rows cover no args, a constructor leave, a lone unpaired value shown bare, a null
        /// value shown as &lt;null&gt;, a trailing name without a value dropped, and a result pair.
        /// </summary>
        [Theory]
        [InlineData("leave", "Close", "leave>  Close() =>  void")]
        [InlineData("new", "Close", "leave>  Close() =>  new object")]
        [InlineData("enter", "Open", "enter>  Open(a.txt)", "a.txt")]
        [InlineData("enter", "Open", "enter>  Open(path=<null>)", "path", null)]
        [InlineData("enter", "Open", "enter>  Open(path='a.txt')", "path", "a.txt", "mode")]
        [InlineData("leave", "Count", "leave>  Count() => result='3'", "result", 3)]
        public void CallTraceFormatsItsArguments(string call, string methodeName, string expected, params object[] args)
        {
            MemoryTarget target = Configure(LogLevel.Debug);
            IClassLogger logger = GetLogger();

            switch (call)
            {
                case "enter": logger.EnterCall(methodeName, args); break;
                case "leave": logger.LeaveCall(methodeName, args); break;
                // Any other call value, here 'new', takes the constructor overload of LeaveCall.
                default: logger.LeaveCall(true, methodeName, args); break;
            }

            // Traces are written at Debug under 'Call.' plus the class name.
            Assert.Equal(new[] { "Call." + Name + "|Debug||" + expected + "|" }, target.Logs);
        }
    }
}
