namespace GARDAREN.MELVATOR.SDRV
{
    /// <summary>
    /// Kind of data read from or sent to the register; the number goes on the driver's command line.
    /// </summary>
    internal enum DataType
    {
        FirmwareInfo = 1,

        FS_Directory = 2,

        FS_File = 3,

        InternalError = 4
    }
}
