namespace Common
{
    /// <summary>
    /// Members take implicit values 0 to 4 in declaration order.
    /// </summary>
    public enum LogType
    {
        Debug,
        Info,
        Warn,
        Error,
        RawData,

        /// <summary>
        /// Former name of RawData.
        /// </summary>
        [System.Obsolete("Use RawData")]
        Naked = RawData
    }
}
