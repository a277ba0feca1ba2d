/*
 * Collector variant whose Supply, Accumulate and Finish steps each also take one extra parameter.
 */
namespace CALTAVIA.Common.Stream
{
    public interface CollectorWithParam<TItem,TContainer,TResult,TEXParam>
    {
        
        TContainer Supply(TEXParam exParam);
        
        TContainer Accumulate(TContainer container,TItem item, TEXParam exParam);
        
        TResult Finish(TContainer container, TEXParam exParam);
    }
}
