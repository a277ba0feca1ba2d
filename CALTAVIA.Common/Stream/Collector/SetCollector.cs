/*
 * Collector that gathers items into a HashSet, so duplicates are dropped, and returns that same
 * set as the result.
 */
using System.Collections.Generic;

namespace CALTAVIA.Common.Stream.Collector
{
    internal class SetCollector<T>:Collector<T,HashSet<T>,HashSet<T>>
    {
        private static SetCollector<T> ins;
        
        /// <summary>
        /// Creates one instance per T on first use. The collector keeps no state of its own,
        /// because each Supply returns a new set.
        /// </summary>
        public static SetCollector<T> Ins
        {
            get
            {
                if(ins.IsNull())
                    ins = new SetCollector<T>();
                return ins;
            }
        }
        
        public HashSet<T> Accumulate(HashSet<T> container, T item)
        {
            container.Add(item);
            return container;
        }
        
        public HashSet<T> Finish(HashSet<T> container)
        {
            return container;
        }
        
        public HashSet<T> Supply()
        {
            return new HashSet<T>();
        }
    }
}
