using System;
using System.Text;
using System.Collections.Generic;

namespace CALTAVIA.Common.Logging
{
    
    public class DefaultLogFormatter:LogFormatter
    {
        
        public string Format(string name,LogLevel level,DateTime datetime,object message,object[] args)
        {
            // Exception messages format to an empty string.
            if(message is Exception)
                return "";
            StringBuilder sb = new StringBuilder();
            sb.Append(STR_1);
            sb.Append(level.GetShortName());
            sb.Append(STR_2);
            sb.Append(name);
            sb.Append(STR_3);
            // A null message prints as "null"; a non-string message uses ToString.
            string tmp = message.IsNull() ? STR_4 : (message is string ? (string)message : message.ToString());
            // Args are applied through Formatx only when the array is not blank.
            if(((ICollection<object>)args).IsNotBlank())
                tmp = tmp.Formatx(args);
            sb.Append(tmp);
            sb.AppendLine();
            return sb.ToString();
        }
        
        private static readonly string STR_1="[", STR_2="]@", STR_3="-> ", STR_4="null";
    }
}
