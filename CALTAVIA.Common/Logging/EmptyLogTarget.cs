/*
 * Log target that discards every record; LogContext falls back to it when no target is set.
 */
using System;

namespace CALTAVIA.Common.Logging
{
    internal class EmptyLogTarget:LogTarget
    {
        
        public void Log(string name,LogLevel level,DateTime datetime,string formattedMessage,object message,object[] args)
        {
        }
    }
}
