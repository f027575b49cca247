/*
 * Sends messages to log4net at five levels through static methods, each with a message-only
 * overload and one that also takes an Exception. Every call asks log4net's LogManager for the
 * logger named "MyLog", so all output shares that logger's configured appenders and level
 * threshold. The class keeps no state between calls, and whether anything is written depends on
 * how log4net has been configured for that name.
 */
using System;

namespace Allerex.Common.LogNet
{
    /// <summary>
    /// жОІхИ∂жЦ•и®АдњЭе≠Ш
    /// </summary>
    public class MyLog
    {
        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---DEBUG
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void debug(string message)
        {
            // LogManager hands back the same logger instance for the same name, so fetching it on
            // every call does not create new loggers; if no logger named "MyLog" is configured, it
            // inherits the root logger's settings.
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // IsDebugEnabled is false when the effective threshold is above DEBUG, for example
            // INFO, so the message is skipped before log4net builds a logging event.
            if (logger.IsDebugEnabled)
            {
                logger.Debug(message);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---DEBUG
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void debug(string message, Exception exception)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // The exception goes along with the message so the appender's layout can render its
            // type, message and stack trace next to the text.
            if (logger.IsDebugEnabled) logger.Debug(message, exception);
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---ERROR
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void error(string message, Exception exception)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // Error is called here without checking IsErrorEnabled; log4net still applies the
            // level threshold inside Error, so a disabled ERROR level writes nothing either way.
            logger.Error(message, exception);
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---ERROR
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void error(string message)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // The same level check as in the debug overloads, here against the ERROR threshold.
            if (logger.IsErrorEnabled)
            {
                logger.Error(message);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---FATAL
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void fatal(string message)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            if (logger.IsFatalEnabled)
            {
                logger.Fatal(message);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---FATAL
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void fatal(string message, Exception exception)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // When FATAL is disabled, the exception is dropped along with the message.
            if (logger.IsFatalEnabled)
            {
                logger.Fatal(message, exception);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---INFO
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void info(string message)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // With a threshold of WARN or higher, this check fails and the message is not written.
            if (logger.IsInfoEnabled)
            {
                logger.Info(message);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---INFO
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void info(string message, Exception exception)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            if (logger.IsInfoEnabled)
            {
                logger.Info(message, exception);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---WARN
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void warn(string message, Exception exception)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            // Warnings are written only when the effective threshold is WARN or lower, so a logger
            // set to ERROR drops both the message and the exception.
            if (logger.IsWarnEnabled)
            {
                logger.Warn(message, exception);
            }
            logger = null;
        }

        /// <summary>
        /// жжµЛдњ°жБѓжК•иѓѓ---WARN
        /// </summary>
        /// <param name="message">еМЕеРЂйФЩиѓѓдњ°жБѓзЪДе≠Чзђ¶дЄ≤гАВ</param>
        public static void warn(string message)
        {
            log4net.ILog logger = log4net.LogManager.GetLogger("MyLog");

            if (logger.IsWarnEnabled)
            {
                logger.Warn(message);
            }
            logger = null;
        }
    }
}
