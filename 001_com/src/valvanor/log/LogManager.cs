using System;
using System.Collections.Generic;

namespace valvanor.log
{
    /// <summary>
    /// Hands out one logger a type, named after the type.
    /// </summary>
    public static class LogManager
    {
        private static readonly Dictionary<string, Loggerx> loggers = new Dictionary<string, Loggerx>();
        /// <summary>
        /// The level that new loggers start with.
        /// </summary>
        public static LogLevel defaultLevel = LogLevel.DEBUG;

        public static Loggerx GetLogger(Type type)
        {
            return GetLogger(type == null ? "root" : type.Name);
        }

        public static Loggerx GetLogger(string name)
        {
            lock (loggers)
            {
                Loggerx logger;
                if (!loggers.TryGetValue(name, out logger))
                {
                    logger = new Loggerx(name, defaultLevel);
                    loggers[name] = logger;
                }
                return logger;
            }
        }

        /// <summary>
        /// Sets the level of every logger made so far and of those made later.
        /// </summary>
        public static void SetLevel(LogLevel level)
        {
            lock (loggers)
            {
                defaultLevel = level;
                foreach (Loggerx l in loggers.Values)
                {
                    l.level = level;
                }
            }
        }
    }
}
