using System;

using Evvovik.Connect.Logging.Core;
using Evvovik.Connect.Logging.Interfaces;

namespace Evvovik.Connect.Logging
{
    /// <summary>
    /// Public entry of the library: hands out the per-class loggers.
    /// </summary>
    public static class LogManager
    {
        public static IClassLogger GetLogger(Type clazz)
        {
            return new ClassLogger(clazz);
        }
    }
}
