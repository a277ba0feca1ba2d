/*
 * A named logger whose four level methods check LogContext.Level, format through
 * LogContext.Formatter, pass the text through LogContext.Filter when one is set, and then hand the
 * record to this logger's own Target. Only Target is stored per logger; level, formatter and
 * filter are read again on every call, so changes to them take effect at once.
 */
using System;

namespace CALTAVIA.Common.Logging
{
        public sealed class Logger{
        
        public string Name{get;private set;}
        
        /// <summary>
        /// The internal setter lets LogContext replace the target when its global Target changes.
        /// </summary>
        public LogTarget Target{get;internal set;}
        
        public bool DebugEnabled{get{return LogLevels.IsEnableTo(LogContext.Level, LogLevel.DEBUG); }}
        
        public bool InfoEnabled{get{return LogLevels.IsEnableTo(LogContext.Level, LogLevel.INFO); }}
        
        public bool WarnEnabled{get{return LogLevels.IsEnableTo(LogContext.Level, LogLevel.WARN); }}
        
        public bool ErrorEnabled{get{return LogLevels.IsEnableTo(LogContext.Level, LogLevel.ERROR); }}
        
        public Logger(string name,LogTarget target)
        {
            this.Name = name;
            this.Target = target;
        }
        
        public void LogDebug(object message,params object[] param)
        {
            if(DebugEnabled)
                this.Log(LogLevel.DEBUG, message, param);
        }
        
        public void LogInfo(object message,params object[] param)
        {
            if(InfoEnabled)
                this.Log(LogLevel.INFO, message, param);
        }
        
        public void LogWarn(object message,params object[] param)
        {
            if(WarnEnabled)
                this.Log(LogLevel.WARN, message, param);
        }
        
        public void LogError(object message,params object[] param)
        {
            if(ErrorEnabled)
                this.Log(LogLevel.ERROR, message, param);
        }
        
        /// <summary>
        /// The time is taken once, so formatter, filter and target all see the same timestamp. A
        /// filter returning false drops the record after it has been formatted.
        /// </summary>
        private void Log(LogLevel level, object message,params object[] param)
        {
            DateTime datetime = DateTime.Now;
            string fmtMsg = LogContext.Formatter.Format(Name, level, datetime, message, param);
            if(LogContext.Filter.IsNotNull())
            {
                if(LogContext.Filter(level,fmtMsg))
                    Target.Log(Name, level, datetime, fmtMsg, message, param);
            }else
            {
                Target.Log(Name, level, datetime, fmtMsg, message, param);
            }
        }
    }
}
