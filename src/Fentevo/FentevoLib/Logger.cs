using System;
using log4net;

namespace Fentevo.FentevoLib.Logger
{
    /// <summary>
    /// Detail levels of debug messages, most important first.
    /// </summary>
    public enum Message
    {
        DEBUG1,
        DEBUG3
    }

    public interface IMessageLog
    {
        void LogMessage(Message message, string text);
    }

    public static class MessageLogFactory
    {
        public static IMessageLog GetMessageLogger(Type type)
        {
            return new Log4NetMessageLog(LogManager.GetLogger(type));
        }

        /// <summary>
        /// Writes the messages to log4net at debug level, tagged with their detail level.
        /// </summary>
        private class Log4NetMessageLog : IMessageLog
        {
            private readonly ILog log;

            public Log4NetMessageLog(ILog log)
            {
                this.log = log;
            }

            public void LogMessage(Message message, string text)
            {
                log.Debug(message + ": " + text);
            }
        }
    }
}
