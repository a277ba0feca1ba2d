namespace CALTAVIA.Common
{
    public static class CommonUtils
    {
        /// <summary>
        /// Combines the hashes of the values in order; a null counts as 0.
        /// </summary>
        public static int ComputeHashCode(params object[] values)
        {
            int hash = 17;
            foreach (object value in values)
            {
                hash = unchecked(hash * 31 + (value == null ? 0 : value.GetHashCode()));
            }
            return hash;
        }
    }
}
