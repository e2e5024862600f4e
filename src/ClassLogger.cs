using System;
using System.Text;

using Evvovik.Connect.Logging.Interfaces;

namespace Evvovik.Connect.Logging.Core
{
    /// <summary>
    /// Per-class logging facade; one logger for normal messages and a second "Call."-prefixed
    /// logger used only for enter/leave tracing, so call tracing can be switched on or off
    /// separately from the class's own messages.
    /// </summary>
    internal class ClassLogger : IClassLogger
    {
        #region ILogger

        public ILogger Log
        {
            get
            {
                return _logger;
            }
        }

        private readonly ILogger _logger;
        private readonly ILogger _logCall;
        private readonly INestedDiagnosticsContext _ndc;
        #endregion

        #region INestedDiagnosticContext

        public INestedDiagnosticsContext NDC
        {
            get
            {
                return _ndc;
            }
        }
        #endregion

        public ClassLogger(Type clazz)
        {
            string name = clazz.FullName;
            _logger = new LoggerProxy(NLog.LogManager.GetLogger(name));
            // Prefixing with "Call." puts every call trace under its own logger name, so a
            // configuration rule on that prefix controls tracing for all classes at once.
            _logCall = new LoggerProxy(NLog.LogManager.GetLogger("Call."+name));
            _ndc = new NestedDiagnosticsContextProxy();
        }
        /// <summary>
        /// Debug logging entering calls.
        /// </summary>
        /// <param name="methodeName">name of the method entered</param>
        /// <param name="args">pairs of strings and values giving the names of the parameters and the values.</param>
        public void EnterCall(string methodeName, params object[] args)
        {
            EnterLeaveCall(false, true, methodeName, args);
        }

        /// <summary>
        /// Debug logging entering calls.
        /// </summary>
        /// <param name="isConstructor">make the method constructor</param>
        /// <param name="methodeName">name of the method entered</param>
        /// <param name="args">pairs of strings and values giving the names of the parameters and the values.</param>
        public void EnterCall(bool isConstructor,  string methodeName, params object[] args)
        {
            EnterLeaveCall(isConstructor, true, methodeName, args);
        }

        /// <summary>
        /// Debugging exiting a method.
        /// </summary>
        /// <param name="methodeName">name of exited method</param>
        /// <param name="args">pairs of stringd and values giving the names of the return values and the values.</param>
        public void LeaveCall(string methodeName, params object[] args)
        {
            EnterLeaveCall(false, false, methodeName, args);
        }

        /// <summary>
        /// Debugging exiting a method.
        /// </summary>
        /// <param name="isConstructor">the method is a constructor</param>
        /// <param name="methodeName">name of exited method</param>
        /// <param name="args">pairs of strings and values giving the names of the return values and the values.</param>
        public void LeaveCall(bool isConstructor, string methodeName, params object[] args)
        {
            EnterLeaveCall(isConstructor, false, methodeName, args);
        }

        private void EnterLeaveCall(bool isConstructor, bool isEnter, string methodeName, params object[] args)
        {
            // Checked first so no message string is built when call tracing is off; every other
            // step in this method is skipped in that case.
            if (!_logCall.IsDebugEnabled) return;

            string enterLeave = isEnter ? "enter" : "leave";
            bool isLeave = isEnter == false;
            StringBuilder logMsg = new StringBuilder();
            // Example: EnterCall("Open", "path", "a.txt", "mode", 2) gives "enter>
            // Open(path='a.txt', mode='2')".
            logMsg.AppendFormat("{0}>  {1}(", enterLeave, methodeName);
            if (args.Length == 0)
            {
                logMsg.AppendFormat(")");
                // With no args a leave still reports a result: "leave>  Close() =>  void", or "new
                // object" when isConstructor is set.
                if (isLeave)
                {
                    logMsg.Append(" =>  ");
                    logMsg.Append(isConstructor ? "new object" : "void");
                }
            }
            else
            {
                // On leave the parenthesis is closed before the values, so the values read as the
                // result: LeaveCall("Count", "result", 3) gives "leave>  Count() => result='3'".
                if (isLeave) logMsg.Append(") => ");
                if (args.Length == 1)
                {
                    // A single arg is written as is, without a name, quotes or null marker.
                    logMsg.Append(args[0]);
                }
                else
                {
                    // Args are read as name/value pairs starting at index 1; with an odd count of
                    // 3 or more the last name has no value and is dropped, e.g. 3 args log only
                    // the first pair.
                    for (int i = 1; i < args.Length; i += 2)
                    {
                        if (i != 1) logMsg.Append(", ");
                        logMsg.AppendFormat("{0}=", args[i - 1]);
                        // A null value is written as <null> so it cannot be confused with an empty
                        // string, which shows as ''.
                        if (args[i] != null)
                        {
                            logMsg.AppendFormat("'{0}'", args[i]);
                        }
                        else
                        {
                            logMsg.AppendFormat("<null>");
                        }
                    }
                }
                // Enter closes the parenthesis after the values; leave already closed it before
                // them.
                if (isEnter) logMsg.Append(")");
            }
            _logCall.Debug(logMsg);
        }
    }
}
