/*
 * Formats a log message without throwing; on failure it returns the raw format string followed by
 * the arguments.
 */
using System;

namespace Evvovik.Connect.Logging.Core
{
    internal class StringHelper
    {
        internal static string StringFormatSafe(IFormatProvider provider, string formatString, params object[] args)
        {

            string logMsg = "";
            try
            {
                // Joined first so the fallback keeps the arguments: format "{1}" with args 5
                // throws and yields "(invalid format string): {1} 5".
                logMsg = String.Join(" ", args);
                return provider==null ? String.Format(formatString, args) : String.Format(provider, formatString, args);
            }
            catch (Exception)
            {
                return "(invalid format string): " + formatString + " " + logMsg;
            } 
        }
    }
}
