/*
 * Turns one log record into the string handed to the target.
 */
using System;

namespace CALTAVIA.Common.Logging
{
        public interface LogFormatter
    {
        
        string Format(string name,LogLevel level,DateTime datetime,object message,object[] args);
    }
}
