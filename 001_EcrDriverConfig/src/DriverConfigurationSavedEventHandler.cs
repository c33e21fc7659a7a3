namespace EcrDriverConfig
{
    /// <summary>
    /// Raised by DriverConfigForm after OK has written the settings.
    /// </summary>
    public delegate void DriverConfigurationSavedEventHandler();
}
