/*
 * Declares the level-based logging contract that each class logger exposes through its Log
 * property. Each of the five levels has the same seven forms: a plain object message, the same
 * with an exception, four format variants (optionally with an IFormatProvider and/or an
 * exception), and a lazy LogMessageGenerator. The Is…Enabled flags follow the current NLog rule
 * for the logger, so a caller can skip costly work before building a message.
 */
using System;

namespace Evvovik.Connect.Logging.Interfaces
{
    /// <summary>Writes messages at the Fatal, Error, Warn, Info and Debug levels.</summary>
    public interface ILogger
    {
        /// <summary>
        /// These flags are read at call time: in the tests, a logger obtained before the
        /// configuration is switched to Warn then reports Debug off and Warn on.
        /// </summary>
        bool IsFatalEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsDebugEnabled { get; }

        void Fatal(object message);
        /// <summary>
        /// The exception is written apart from the message, in the ${exception} layout field.
        /// Because the message is an object, 42 is written as '42'.
        /// </summary>
        void Fatal(object message, Exception exception);
        void FatalFormat(string format, params object[] args);
        /// <summary>
        /// Formatting never throws here: a bad index or null args logs '(invalid format string): '
        /// followed by the format and the args, and the exception is still attached.
        /// </summary>
        void FatalFormat(string format, Exception exception, params object[] args);
        /// <summary>
        /// The provider decides the culture: with ',' as the decimal separator, 1.5 is written as
        /// '1,5'.
        /// </summary>
        void FatalFormat(IFormatProvider provider, string format, params object[] args);
        void FatalFormat(IFormatProvider provider, string format, Exception exception, params object[] args);
        /// <summary>
        /// Under a Warn rule, a Debug generator is never invoked.
        /// </summary>
        void Fatal(LogMessageGenerator msggen);

        void Error(object message);
        void Error(object message, Exception exception);
        void ErrorFormat(string format, params object[] args);
        void ErrorFormat(string format, Exception exception, params object[] args);
        void ErrorFormat(IFormatProvider provider, string format, params object[] args);
        void ErrorFormat(IFormatProvider provider, string format, Exception exception, params object[] args);
        void Error(LogMessageGenerator msggen);

        void Warn(object message);
        void Warn(object message, Exception exception);
        void WarnFormat(string format, params object[] args);
        void WarnFormat(string format, Exception exception, params object[] args);
        void WarnFormat(IFormatProvider provider, string format, params object[] args);
        void WarnFormat(IFormatProvider provider, string format, Exception exception, params object[] args);
        void Warn(LogMessageGenerator msggen);

        void Info(object message);
        void Info(object message, Exception exception);
        void InfoFormat(string format, params object[] args);
        void InfoFormat(string format, Exception exception, params object[] args);
        void InfoFormat(IFormatProvider provider, string format, params object[] args);
        void InfoFormat(IFormatProvider provider, string format, Exception exception, params object[] args);
        void Info(LogMessageGenerator msggen);

        void Debug(object message);
        void Debug(object message, Exception exception);
        void DebugFormat(string format, params object[] args);
        void DebugFormat(string format, Exception exception, params object[] args);
        void DebugFormat(IFormatProvider provider, string format, params object[] args);
        void DebugFormat(IFormatProvider provider, string format, Exception exception, params object[] args);
        void Debug(LogMessageGenerator msggen);
    }
}
