/*
 * Three-step reduction: Supply makes an empty container, Accumulate adds each item, and Finish
 * turns the container into the result.
 */
using CALTAVIA.Common.Enum;

namespace CALTAVIA.Common.Stream
{
    public interface Collector<TItem,TContainer,TResult>
    {
        
        TContainer Supply();
        
        TContainer Accumulate(TContainer container,TItem item);
        
        TResult Finish(TContainer container);
    }
}
