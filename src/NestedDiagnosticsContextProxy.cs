/*
 * Each call goes to NLog's static NestedDiagnosticsContext, so every instance of this proxy reads
 * and changes the same context and holds no state of its own.
 */
using System;

using Evvovik.Connect.Logging.Interfaces;

namespace Evvovik.Connect.Logging.Core
{
    internal class NestedDiagnosticsContextProxy : INestedDiagnosticsContext
    {
        /// <summary>
        /// Disposing the returned handle pops the pushed text, so a using block keeps Push and Pop
        /// paired.
        /// </summary>
        public IDisposable Push(string text)
        {
            return NLog.NestedDiagnosticsContext.Push(text);
        }


        public string TopMessage
        {
            get { return NLog.NestedDiagnosticsContext.TopMessage; }
        }

        public string Pop()
        {
            return NLog.NestedDiagnosticsContext.Pop();
        }

        public void Clear()
        {
            NLog.NestedDiagnosticsContext.Clear();
        }

        public string[] GetAllMessages()
        {
            return NLog.NestedDiagnosticsContext.GetAllMessages();
        }
    }
}
