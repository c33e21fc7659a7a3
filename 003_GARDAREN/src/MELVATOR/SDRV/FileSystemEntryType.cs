namespace GARDAREN.MELVATOR.SDRV
{
    /// <summary>
    /// Type of an entry of the register's file system.
    /// </summary>
    internal enum FileSystemEntryType
    {
        File = 0,

        Directory = 1
    }
}
