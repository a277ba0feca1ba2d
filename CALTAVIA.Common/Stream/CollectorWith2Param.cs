/*
 * The same Supply, Accumulate and Finish steps as Collector, with two extra parameters given to
 * every step.
 */
namespace CALTAVIA.Common.Stream
{
    public interface CollectorWith2Param<TItem,TContainer,TResult,TEXParam1,TEXParam2>
    {
        TContainer Supply(TEXParam1 exParam1, TEXParam2 exParam2);
        TContainer Accumulate(TContainer container,TItem item, TEXParam1 exParam1, TEXParam2 exParam2);
        TResult Finish(TContainer container, TEXParam1 exParam1, TEXParam2 exParam2);
    }
}
