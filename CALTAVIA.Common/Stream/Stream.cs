/*
 * Wraps a sequence so a collector can fold it into one result. Collect asks the collector for a
 * starting container, passes each item and the current container to Accumulate in enumeration
 * order, and keeps whatever Accumulate returns. Finish then turns the last container into the
 * result.
 */
using System.Collections.Generic;
using CALTAVIA.Common.Stream.Collector;

namespace CALTAVIA.Common.Stream
{
    /// <summary>
    /// The given items in their order, handed to a collector one by one.
    /// </summary>
    public class Stream<T>
    {
        internal Stream(IEnumerable<T> items)
        {
            this.items = items;
        }

        /// <summary>
        /// The source is enumerated again on every call. With no items, Finish gets the supplied
        /// container unchanged.
        /// </summary>
        public TResult Collect<TContainer,TResult>(Collector<T,TContainer,TResult> collector)
        {
            TContainer container = collector.Supply();
            foreach (T item in this.items)
            {
                container = collector.Accumulate(container, item);
            }
            return collector.Finish(container);
        }

        /// <summary>
        /// The extra argument goes unchanged to Supply, every Accumulate and Finish.
        /// </summary>
        public TResult Collect<TContainer,TResult,TEXParam>(CollectorWithParam<T,TContainer,TResult,TEXParam> collector, TEXParam exParam)
        {
            TContainer container = collector.Supply(exParam);
            foreach (T item in this.items)
            {
                container = collector.Accumulate(container, item, exParam);
            }
            return collector.Finish(container, exParam);
        }

        public TResult Collect<TContainer,TResult,TEXParam1,TEXParam2>(CollectorWith2Param<T,TContainer,TResult,TEXParam1,TEXParam2> collector, TEXParam1 exParam1, TEXParam2 exParam2)
        {
            TContainer container = collector.Supply(exParam1, exParam2);
            foreach (T item in this.items)
            {
                container = collector.Accumulate(container, item, exParam1, exParam2);
            }
            return collector.Finish(container, exParam1, exParam2);
        }

        /// <summary>
        /// Folds the items into a HashSet through the shared SetCollector instance.
        /// </summary>
        public HashSet<T> ToSet()
        {
            return Collect(SetCollector<T>.Ins);
        }

        private IEnumerable<T> items;
    }
}
