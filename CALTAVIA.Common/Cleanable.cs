namespace CALTAVIA.Common
{
        /// <summary>
        /// provides clear action
        /// </summary>
        public interface Cleanable
    {
        /// <summary>
        /// do clear
        /// </summary>
        void Clear();
    }
}
