/*
 * Holds process-wide logging settings and caches one Logger per name. Loggers read the level,
 * formatter and filter from here on each call but keep their own target reference, so setting
 * Target has to push the new value to every cached logger.
 */
using System;
using System.Collections.Generic;

namespace CALTAVIA.Common.Logging
{
    
    public static class LogContext
    {
        /// <summary>
        /// Keyed by the name's ToString, so any two names with equal text share one Logger. It also
        /// serves as the lock for creating and iterating loggers.
        /// </summary>
        private static Dictionary<string,Logger> LOGGER_MAP=new Dictionary<string,Logger>();
        
        /// <summary>
        /// Reading while unset installs the discarding target; setting null brings that back on the
        /// next read. Setting it also hands the new target to every cached logger.
        /// </summary>
        public static LogTarget Target
        {
            get
            {
                if(target.IsNull())
                    target = new EmptyLogTarget();
                return target;
            }
            set
            {
                target = value;
                lock(LOGGER_MAP)
                {
                    foreach(Logger logger in LOGGER_MAP.Values)
                        logger.Target = Target;
                }
            }
        }
        
        public static LogLevel Level
        {
            get { return level; }
            set { level = value; }
        }
        
        public static LogFormatter Formatter
        {
            get
            {
                if(formatter.IsNull())
                    formatter = new DefaultLogFormatter();
                return formatter;
            }
            set { formatter = value; }
        }
        
        public static Func<LogLevel,string,bool> Filter
        {
            get { return filter; }
            set { filter = value; }
        }
        /// <summary>
        /// The default DEBUG enables every level. NONE disables all four, since each level must be
        /// &gt;= this one.
        /// </summary>
        private static LogLevel level=LogLevel.DEBUG;
        private static LogTarget target=null;
        private static LogFormatter formatter=null;
        private static readonly string DEFAULT_NAME = "Global";
        private static Func<LogLevel,string,bool> filter=null;
        
        public static Logger GetLogger(object name)
        {
            string nameSTR = name.ToString();
            lock(LOGGER_MAP)
            {
                if(!LOGGER_MAP.ContainsKey(nameSTR))
                    LOGGER_MAP[nameSTR] = new Logger(nameSTR, Target);
                return LOGGER_MAP[nameSTR];
            }
        }
        
        public static Logger GetLogger()
        {
            return GetLogger(DEFAULT_NAME);
        }
    }
}
