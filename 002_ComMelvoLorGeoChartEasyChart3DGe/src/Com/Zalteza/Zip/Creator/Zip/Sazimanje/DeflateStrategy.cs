namespace Com.Zalteza.Zip.Creator.Zip.Sazimanje
{
    /// <remarks>
    /// This enum contains the CLRs available Strategy constants to deflate raw data streams. 
    /// </remarks> 

    public enum DeflateStrategy
    {
        /// <summary>
        /// Explicit numbers keep each member's value fixed even if members are reordered.
        /// </summary>
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
    }
}
