using System;

namespace Evvovik.Connect.Logging.Interfaces
{
    /// <summary>A stack of context messages shared by all loggers and shown by NLog's ${ndc}.</summary>
    public interface INestedDiagnosticsContext
    {
        IDisposable Push(string text);

        string TopMessage { get; }

        string Pop();

        void Clear();

        string[] GetAllMessages();
    }
}
