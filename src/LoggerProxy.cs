using System;

using JetBrains.Annotations;

using Evvovik.Connect.Logging.Interfaces;

namespace Evvovik.Connect.Logging.Core
{
    /// <summary>
    /// Adapts an NLog logger to ILogger; every call is forwarded to the single wrapped NLog logger.
    /// </summary>
    internal class LoggerProxy:ILogger
    {
        private NLog.Logger m_Logger;

        public LoggerProxy(NLog.Logger logger)
        {
            m_Logger = logger;
        }

        #region IsXEnabled
        public bool IsFatalEnabled
        {
            get
            {
                return m_Logger.IsFatalEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return m_Logger.IsErrorEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return m_Logger.IsWarnEnabled;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return m_Logger.IsInfoEnabled;
            }
        }

        public bool IsDebugEnabled
        {
            get
            {
                return m_Logger.IsDebugEnabled;
            }
        }

        #endregion

        /// <summary>
        /// Writes the diagnostic message at the <c>Fatal</c> level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        public void Fatal(object message)
        {
            m_Logger.Fatal(message);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Fatal</c>
        /// level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void Fatal(object message, Exception exception)
        { 
            // Any message object is logged by its text, together with the exception.
            m_Logger.Fatal(message?.ToString(), exception);
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Fatal</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void FatalFormat(string format, params object[] args)
        {
            // Passed straight to NLog without StringFormatSafe, so a bad format string is handled
            // by NLog here, unlike the overloads that take an exception.
            m_Logger.Fatal(format, args);        
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Fatal</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void FatalFormat(string format, Exception exception, params object[] args)
        {
            // Checked first so StringFormatSafe, which formats eagerly, runs only when the level
            // is enabled.
            if (IsFatalEnabled)
            {
                // A null provider makes StringFormatSafe use String.Format without a provider,
                // i.e. the current culture.
                m_Logger.Fatal(StringHelper.StringFormatSafe(null, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Fatal</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void FatalFormat(IFormatProvider provider, string format, params object[] args)
        {
            m_Logger.Fatal(provider, format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Fatal</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void FatalFormat(IFormatProvider provider, string format, Exception exception, params object[] args)
        {
            if (IsFatalEnabled)
            {
                m_Logger.Fatal(StringHelper.StringFormatSafe(provider, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message and the message generated by the <paramref name="msggen"/> delegate at the <c>Fatal</c> level. 
        /// </summary>
        /// <param name="msggen">A delegate referencing a message generation method.</param>
        public void Fatal(LogMessageGenerator msggen)
        {
            // Wraps the interface's delegate in NLog's own delegate type; NLog invokes it only if
            // Fatal is enabled.
            m_Logger.Fatal(new NLog.LogMessageGenerator(msggen.Invoke));
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Error</c> level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        public void Error(object message)
        {
            m_Logger.Error(message);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Error</c>
        /// level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void Error(object message, Exception exception)
        {
            // Any message object is logged by its text, together with the exception.
            m_Logger.Error(message?.ToString(), exception);
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Error</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void ErrorFormat(string format, params object[] args)
        {
            // Passed straight to NLog; the safe formatting is only used by the overloads with an
            // exception.
            m_Logger.Error(format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Error</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void ErrorFormat(string format, Exception exception, params object[] args)
        {
            // Checked first so the eager formatting runs only when Error is enabled.
            if (IsErrorEnabled)
            {
                m_Logger.Error(StringHelper.StringFormatSafe(null, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Error</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void ErrorFormat(IFormatProvider provider, string format, params object[] args)
        {
            m_Logger.Error(provider, format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Error</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void ErrorFormat(IFormatProvider provider, string format, Exception exception, params object[] args)
        {
            if (IsErrorEnabled)
            {
                m_Logger.Error(StringHelper.StringFormatSafe(provider, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message and the message generated by the <paramref name="msggen"/> delegate at the <c>Error</c> level. 
        /// </summary>
        /// <param name="msggen">A delegate referencing a message generation method.</param>
        public void Error(LogMessageGenerator msggen)
        {
            // NLog invokes the wrapped delegate only if Error is enabled.
            m_Logger.Error(new NLog.LogMessageGenerator(msggen.Invoke));
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Warn</c> level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        public void Warn(object message)
        {
            m_Logger.Warn(message);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Warn</c>
        /// level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void Warn(object message, Exception exception)
        {
            // Any message object is logged by its text, together with the exception.
            m_Logger.Warn(message?.ToString(), exception);
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Warn</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void WarnFormat(string format, params object[] args)
        {
            // Passed straight to NLog; the safe formatting is only used by the overloads with an
            // exception.
            m_Logger.Warn(format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Warn</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void WarnFormat(string format, Exception exception, params object[] args)
        {
            // Checked first so the eager formatting runs only when Warn is enabled.
            if (IsWarnEnabled)
            {
                m_Logger.Warn(StringHelper.StringFormatSafe(null, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Warn</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void WarnFormat(IFormatProvider provider, string format, params object[] args)
        {
            m_Logger.Warn(provider, format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Warn</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void WarnFormat(IFormatProvider provider, string format, Exception exception, params object[] args)
        {
            if (IsWarnEnabled)
            {
                m_Logger.Warn(StringHelper.StringFormatSafe(provider, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message and the message generated by the <paramref name="msggen"/> delegate at the <c>Warn</c> level. 
        /// </summary>
        /// <param name="msggen">A delegate referencing a message generation method.</param>
        public void Warn(LogMessageGenerator msggen)
        {
            // NLog invokes the wrapped delegate only if Warn is enabled.
            m_Logger.Warn(new NLog.LogMessageGenerator(msggen.Invoke));
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Info</c> level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        public void Info(object message)
        {
            m_Logger.Info(message);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Info</c>
        /// level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void Info(object message, Exception exception)
        {
            // Any message object is logged by its text, together with the exception.
            m_Logger.Info(message?.ToString(), exception);
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Info</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void InfoFormat(string format, params object[] args)
        {
            // Passed straight to NLog; the safe formatting is only used by the overloads with an
            // exception.
            m_Logger.Info(format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Info</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void InfoFormat(string format, Exception exception, params object[] args)
        {
            // Checked first so the eager formatting runs only when Info is enabled.
            if (IsInfoEnabled)
            {
                m_Logger.Info(StringHelper.StringFormatSafe(null, format, args), exception);
            }
        }            

        /// <summary>
        /// Writes the diagnostic message at the <c>Info</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void InfoFormat(IFormatProvider provider, string format, params object[] args)
        {
            m_Logger.Info(provider, format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Info</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void InfoFormat(IFormatProvider provider, string format, Exception exception, params object[] args)
        {
            if (IsInfoEnabled)
            {
                m_Logger.Info(StringHelper.StringFormatSafe(provider, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message and the message generated by the <paramref name="msggen"/> delegate at the <c>Info</c> level. 
        /// </summary>
        /// <param name="msggen">A delegate referencing a message generation method.</param>
        /// <remarks>
        /// Message is passed using a delegate which is to be invoked only if the <paramref name="msggen"/> is enabled for <c>Info</c>.
        /// <para>
        /// If the delegate method does not generate the required message nothing will be logged.  Note that in order to ensure that the
        /// message is logged, the delegate method must return a non-null message string.
        /// </para>
        /// </remarks>
        public void Info(LogMessageGenerator msggen)
        {
            // NLog invokes the wrapped delegate only if Info is enabled.
            m_Logger.Info(new NLog.LogMessageGenerator(msggen.Invoke));
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Debug</c> level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        public void Debug(object message)
        {
            m_Logger.Debug(message);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Debug</c>
        /// level.
        /// </summary>
        /// <param name="message">A <see langword="string" /> to be written.</param>
        /// <param name="exception">An exception to be logged.</param>
        public void Debug(object message, Exception exception)
        {
            // Any message object is logged by its text, together with the exception.
            m_Logger.Debug(message?.ToString(), exception);
        }

        /// <summary>
        /// Writes the diagnostic message at the <c>Debug</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void DebugFormat(string format, params object[] args)
        {
            // Passed straight to NLog; the safe formatting is only used by the overloads with an
            // exception.
            m_Logger.Debug(format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Debug</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void DebugFormat(string format, Exception exception, params object[] args)
        {
            // Checked first so the eager formatting runs only when Debug is enabled.
            if (IsDebugEnabled)
            {
                m_Logger.Debug(StringHelper.StringFormatSafe(null, format, args), exception);

            }
        }
            

        /// <summary>
        /// Writes the diagnostic message at the <c>Debug</c> level using
        /// the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="args">Arguments to format.</param>
        [StringFormatMethod("format")]
        public void DebugFormat(IFormatProvider provider, string format, params object[] args)
        {
            m_Logger.Debug(provider, format, args);
        }

        /// <summary>
        /// Writes the diagnostic message and exception at the <c>Debug</c>
        /// level using the specified format provider and format parameters.
        /// </summary>
        /// <param name="provider">An <see cref="IFormatProvider" /> object that supplies culture-specific formatting information.</param>
        /// <param name="format">A <see langword="string" /> containing format items.</param>
        /// <param name="exception">An exception to be logged.</param>
        /// <param name="args">Arguments to format.</param>
        public void DebugFormat(IFormatProvider provider, string format, Exception exception, params object[] args)
        {
            if (IsDebugEnabled)
            {
                m_Logger.Debug(StringHelper.StringFormatSafe(provider, format, args), exception);
            }
        }

        /// <summary>
        /// Writes the diagnostic message and the message generated by the <paramref name="msggen"/> delegate at the <c>Debug</c> level. 
        /// </summary>
        /// <param name="msggen">A delegate referencing a message generation method.</param>
        /// <remarks>
        /// Message is passed using a delegate which is to be invoked only if the <paramref name="msggen"/> is enabled for <c>Debug</c>.
        /// <para>
        /// If the delegate method does not generate the required message nothing will be logged.  Note that in order to ensure that the
        /// message is logged, the delegate method must return a non-null message string.
        /// </para>
        /// </remarks>
        public void Debug(LogMessageGenerator msggen)
        {
            // NLog invokes the wrapped delegate only if Debug is enabled.
            m_Logger.Debug(new NLog.LogMessageGenerator(msggen.Invoke));
        }
    }
}
