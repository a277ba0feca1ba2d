/*
 * Defines log levels in rising severity, with extensions that give each level's one-letter short
 * name and compare a level against a minimum.
 */
using System;
using System.Collections.Generic;
using CALTAVIA.Common.Enum;

namespace CALTAVIA.Common.Logging
{
    public enum LogLevel{DEBUG=1,INFO,WARN,ERROR,NONE}
    
    public static class LogLevels
    {
        private static Dictionary<LogLevel,string> DATA_ShortName;
        
        static LogLevels()
        {
            DATA_ShortName = new Dictionary<LogLevel,string>();
            DATA_ShortName[LogLevel.DEBUG] = "D";
            DATA_ShortName[LogLevel.INFO] = "I";
            DATA_ShortName[LogLevel.WARN] = "W";
            DATA_ShortName[LogLevel.ERROR] = "E";
            DATA_ShortName[LogLevel.NONE] = "N";
        }
        
        public static String GetShortName(this LogLevel self)
        {
            return DATA_ShortName[self];
        }
        
        /// <summary>
        /// True when level is at least self; with minimum WARN, ERROR passes and INFO does not.
        /// </summary>
        public static bool IsEnableTo(this LogLevel self,LogLevel level)
        {
            return level >= self;
        }
    }
}
