namespace CALTAVIA.Common
{
    /// <summary>
    /// provides cancel action
    /// </summary>
    public interface Cancelable
    {
        /// <summary>
        ///get canceled
        /// </summary>
        bool Canceled { get; }
		
        /// <summary>
        /// do cancel action
        /// </summary>
        void Cancel();
    }
}
