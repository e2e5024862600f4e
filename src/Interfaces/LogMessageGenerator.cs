namespace Evvovik.Connect.Logging.Interfaces
{
    /// <summary>Returns a log message; invoked only when the level is enabled.</summary>
    public delegate string LogMessageGenerator();
}
