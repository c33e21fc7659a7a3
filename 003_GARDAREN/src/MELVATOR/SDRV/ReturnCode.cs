namespace GARDAREN.MELVATOR.SDRV
{
    /// <summary>
    /// Exit code of the register driver.
    /// </summary>
    internal enum ReturnCode
    {
        OK = 0,

        CmdLineOrConfigError = 1,

        InputFileSyntaxError = 2,

        BadEcrState = 3,

        CommandError = 4,

        CommunicationError = 5,

        SystemError = 6,

        InternalError = 7
    }
}
