/*
 * Filters each message by the logger's level, prefixes the logger's name in brackets and sends the
 * message to Debug.LogError, LogWarning or Log according to severity, passing the context object
 * on with it. Every public logging method funnels into Print, and all text goes through Format,
 * which handles a null format and empty arguments and does not throw on a pattern that does not
 * fit its arguments. The level is a public field, which LogManager.SetLevel rewrites. Asserter
 * lets a logger reach the static Assert through log.Assert.Fail.
 */
using System;
using UnityEngine;

namespace valvanor.log
{
    /// <summary>
    /// A named logger printing through UnityEngine.Debug. Messages take string.Format arguments; a
    /// context object, when given, is handed on to the console with the message.
    /// </summary>
    public class Loggerx
    {
        public readonly string name;
        public LogLevel level;

        public Loggerx(string name, LogLevel level)
        {
            this.name = name;
            this.level = level;
        }

        public static Loggerx GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }

        /// <summary>The assertions, as valvanor.log.Assert makes them: log.Assert.Fail(...).</summary>
        public Asserter Assert
        {
            get { return Asserter.instance; }
        }

        public class Asserter
        {
            /// <summary>
            /// One shared instance serves every logger, since Asserter holds no state.
            /// </summary>
            internal static readonly Asserter instance = new Asserter();

            public void Fail(UnityEngine.Object context, object message, params object[] args)
            {
                valvanor.log.Assert.Fail(context, message, args);
            }
        }

        public bool IsLoggable(LogLevel l)
        {
            // OFF is the highest level, so the extra check only stops a message sent at OFF
            // itself. With level WARN, ERROR and WARN print but INFO does not.
            return l >= level && level != LogLevel.OFF;
        }

        public void Verbose(string format, params object[] args)
        {
            Print(LogLevel.VERBOSE, null, format, args);
        }

        public void Debug(string format, params object[] args)
        {
            Print(LogLevel.DEBUG, null, format, args);
        }

        public void Debug(UnityEngine.Object context, string format, params object[] args)
        {
            Print(LogLevel.DEBUG, context, format, args);
        }

        public void Info(string format, params object[] args)
        {
            Print(LogLevel.INFO, null, format, args);
        }

        public void Info(UnityEngine.Object context, string format, params object[] args)
        {
            Print(LogLevel.INFO, context, format, args);
        }

        public void Warn(string format, params object[] args)
        {
            Print(LogLevel.WARN, null, format, args);
        }

        public void Warn(UnityEngine.Object context, string format, params object[] args)
        {
            Print(LogLevel.WARN, context, format, args);
        }

        public void Warn(UnityEngine.Object context, Exception e)
        {
            // The exception goes in as an argument, not as the format, so braces in its message or
            // stack trace are not read as format items.
            Print(LogLevel.WARN, context, "{0}", new object[] { e });
        }

        public void Warn(UnityEngine.Object context, Exception e, string format, params object[] args)
        {
            // Arguments are formatted first, and the result is passed with null arguments, which
            // Format returns unchanged, so the appended exception text is never parsed.
            Print(LogLevel.WARN, context, Format(format, args) + "\n" + e, null);
        }

        public void Error(string format, params object[] args)
        {
            Print(LogLevel.ERROR, null, format, args);
        }

        public void Error(UnityEngine.Object context, string format, params object[] args)
        {
            Print(LogLevel.ERROR, context, format, args);
        }

        public void Error(UnityEngine.Object context, Exception e)
        {
            Print(LogLevel.ERROR, context, "{0}", new object[] { e });
        }

        public void Error(UnityEngine.Object context, Exception e, string format, params object[] args)
        {
            Print(LogLevel.ERROR, context, Format(format, args) + "\n" + e, null);
        }

        static string Format(string format, object[] args)
        {
            if (format == null)
            {
                return "null";
            }
            // Without arguments the text is not parsed, so a message like {x} prints as written.
            if (args == null || args.Length == 0)
            {
                return format;
            }
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                // A bad pattern falls back to the text followed by the joined arguments: {1} with
                // the single argument a gives "{1} a".
                return format + " " + string.Join(", ", args);
            }
        }

        void Print(LogLevel l, UnityEngine.Object context, string format, object[] args)
        {
            if (!IsLoggable(l))
            {
                return;
            }
            // A logger named Net logging up prints [Net] up.
            string msg = "[" + name + "] " + Format(format, args);
            switch (l)
            {
                case LogLevel.ERROR:
                    UnityEngine.Debug.LogError(msg, context);
                    break;
                case LogLevel.WARN:
                    UnityEngine.Debug.LogWarning(msg, context);
                    break;
                // VERBOSE, DEBUG and INFO all go to the plain Debug.Log.
                default:
                    UnityEngine.Debug.Log(msg, context);
                    break;
            }
        }
    }
}
