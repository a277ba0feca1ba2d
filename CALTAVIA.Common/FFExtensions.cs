using System.Collections.Generic;

namespace CALTAVIA
{
    /// <summary>
    /// Null and blank checks and formatting, seen by every CALTAVIA namespace without a using.
    /// </summary>
    public static class FFExtensions
    {
        public static bool IsNull(this object self)
        {
            return self == null;
        }

        public static bool IsNotNull(this object self)
        {
            return self != null;
        }

        /// <summary>
        /// Blank: null or empty.
        /// </summary>
        public static bool IsBlank(this string self)
        {
            return string.IsNullOrEmpty(self);
        }

        public static bool IsNotBlank(this string self)
        {
            return !self.IsBlank();
        }

        /// <summary>
        /// Blank: null or no items.
        /// </summary>
        public static bool IsBlank<T>(this ICollection<T> self)
        {
            return self == null || self.Count == 0;
        }

        public static bool IsNotBlank<T>(this ICollection<T> self)
        {
            return !self.IsBlank();
        }

        public static string Formatx(this string self, params object[] args)
        {
            return string.Format(self, args);
        }
    }
}
