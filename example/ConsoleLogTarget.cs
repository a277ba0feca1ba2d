/*
 * Log target that writes only the formatted text of each entry to the console. Write adds no
 * newline, and the default format already ends each text with one.
 */
using System;
using CALTAVIA.Common.Logging;

namespace CALTAVIA.Example
{
    public class ConsoleLogTarget : LogTarget
    {
        public void Log(string name, LogLevel level, DateTime datetime, string formattedMessage, object message, object[] args)
        {
            Console.Write(formattedMessage);
        }
    }
}
