/*
 * Formats one log record into a single line holding the level's short name, the logger name and
 * the message text; the date is not used.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace CALTAVIA.Common.Logging
{
    
    public class DefaultLogFormatter:LogFormatter
    {
        
        public string Format(string name,LogLevel level,DateTime datetime,object message,object[] args)
        {
            if(message is Exception)
                return "";
            // For example, level INFO, name Global and message "hi" give "[I]@Global-> hi"
            // followed by a newline.
            StringBuilder sb = new StringBuilder();
            sb.Append(LEVEL_START);
            sb.Append(level.GetShortName());
            sb.Append(LEVEL_END);
            sb.Append(name);
            sb.Append(MESSAGE_START);
            // A null message prints as "null"; any other message uses ToString.
            string text = message.IsNull() ? NULL_MESSAGE : message.ToString();
            if(args.IsNotBlank())
                text = text.Formatx(args);
            sb.Append(text);
            sb.AppendLine();
            return sb.ToString();
        }
        
        private static readonly string LEVEL_START="[", LEVEL_END="]@", MESSAGE_START="-> ", NULL_MESSAGE="null";
    }
}
