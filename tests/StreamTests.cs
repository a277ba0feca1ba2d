/*
 * Checks that Stream.Collect folds items in order with each of the three collector kinds, and that
 * ToSet drops duplicates.
 */
using CALTAVIA.Common.Stream;
using Xunit;

namespace CALTAVIA.Tests
{
    /// <summary>
    /// The containers are strings, so each step must hand on the one the previous step returned.
    /// </summary>
    public class StreamTests
    {
        private class Concat : Collector<string, string, string>
        {
            public string Supply() { return ""; }
            public string Accumulate(string container, string item) { return container + item; }
            public string Finish(string container) { return "[" + container + "]"; }
        }

        private class ConcatWith : CollectorWithParam<string, string, string, string>
        {
            /// <summary>
            /// Starting from the separator puts one before the first item. With "-", the steps are
            /// "-", "-a-", "-a-b-", "-a-b-c-", and Finish brackets the result.
            /// </summary>
            public string Supply(string separator) { return separator; }
            public string Accumulate(string container, string item, string separator) { return container + item + separator; }
            public string Finish(string container, string separator) { return "[" + container + "]"; }
        }

        private class ConcatWith2 : CollectorWith2Param<string, string, string, string, int>
        {
            /// <summary>
            /// With "." and 2, the steps are "2.", "2.a.", "2.a.b.", "2.a.b.c.", and Finish appends
            /// "2" to give "2.a.b.c.2".
            /// </summary>
            public string Supply(string separator, int count) { return count + separator; }
            public string Accumulate(string container, string item, string separator, int count) { return container + item + separator; }
            public string Finish(string container, string separator, int count) { return container + count; }
        }

        [Fact]
        public void CollectsItemsInOrderWithEachCollectorKind()
        {
            // One stream is collected three times, which works because each Collect enumerates the
            // array again.
            Stream<string> stream = FFStreamExtensions.Stream(new[] { "a", "b", "c" });
            Assert.Equal("[abc]", stream.Collect(new Concat()));
            Assert.Equal("[-a-b-c-]", stream.Collect(new ConcatWith(), "-"));
            Assert.Equal("2.a.b.c.2", stream.Collect(new ConcatWith2(), ".", 2));
        }

        [Fact]
        public void ToSetDropsDuplicates()
        {
            // The second 1 is dropped, leaving {1, 2}.
            Assert.Equal(new[] { 1, 2 }, FFStreamExtensions.Stream(new[] { 1, 2, 1 }).ToSet());
        }
    }
}
