/*
 * Extension that wraps any sequence in a Stream, whose own constructor is internal.
 */
using System.Collections.Generic;

namespace CALTAVIA.Common.Stream
{
    public static class FFStreamExtensions
    {
        public static Stream<T> Stream<T>(this IEnumerable<T> items)
        {
            return new Stream<T>(items);
        }
    }
}
