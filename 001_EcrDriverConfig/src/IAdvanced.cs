namespace EcrDriverConfig
{
    /// <summary>
    /// Connection mode of a settings page, read by the AdvancedSettings placed on it.
    /// </summary>
    public interface IAdvanced
    {
        bool IsComPort();

        bool IsEthernet();
    }
}
