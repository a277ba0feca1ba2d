/*
 * Receives each record both formatted and as its raw message and arguments.
 */
using System;

namespace CALTAVIA.Common.Logging
{
        public interface LogTarget
    {
        
        void Log(string name,LogLevel level,DateTime datetime,string formattedMessage,object message,object[] args);
    }
}
