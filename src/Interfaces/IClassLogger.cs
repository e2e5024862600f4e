/*
 * Contract for a per-class logger: Log for the class's own messages, the shared NDC stack, and
 * enter/leave call tracing that is switched on separately.
 */
namespace Evvovik.Connect.Logging.Interfaces
{
    /// <summary>A per-class logger with separately switchable enter/leave call tracing.</summary>
    public interface IClassLogger
    {
        ILogger Log { get; }

        INestedDiagnosticsContext NDC { get; }

        void EnterCall(string methodeName, params object[] args);

        void EnterCall(bool isConstructor, string methodeName, params object[] args);

        void LeaveCall(string methodeName, params object[] args);

        /// <summary>
        /// With isConstructor true and no result, the leave trace ends in 'new object' instead of
        /// 'void'.
        /// </summary>
        void LeaveCall(bool isConstructor, string methodeName, params object[] args);
    }
}
