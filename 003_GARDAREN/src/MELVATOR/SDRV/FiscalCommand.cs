namespace GARDAREN.MELVATOR.SDRV
{
    /// <summary>
    /// Commands of a FiscalCommandEntry record.
    /// </summary>
    internal enum FiscalCommand
    {
        EnterFiscalMode = 1,

        ExitFiscalMode = 2,

        ClearError = 3,

        CancelTransaction = 4
    }
}
