using System;

using Evvovik.Connect.Logging;
using Evvovik.Connect.Logging.Interfaces;

namespace Example
{
    internal static class Program
    {
        private static readonly IClassLogger Logger = LogManager.GetLogger(typeof(Program));

        private static void Main()
        {
            Logger.Log.Info("Example started");
            using (Logger.NDC.Push("order-42"))
            {
                Divide(6, 3);
                try
                {
                    Divide(6, 0);
                }
                catch (DivideByZeroException ex)
                {
                    Logger.Log.Error("Division failed", ex);
                    // {1} has no argument: the message falls back to "(invalid format string)".
                    Logger.Log.WarnFormat("Dividing {0} by {1} failed", ex, 6);
                }
            }
            // Not shown: the rule for the classes' own messages starts at Info.
            Logger.Log.Debug("Example done");
        }

        private static int Divide(int a, int b)
        {
            Logger.EnterCall("Divide", "a", a, "b", b);
            int result = a / b;
            Logger.LeaveCall("Divide", "result", result);
            return result;
        }
    }
}
