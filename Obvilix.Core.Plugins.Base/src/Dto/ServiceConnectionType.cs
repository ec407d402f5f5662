namespace Obvilix.Core.Plugins.Base.Dto
{
    /// <summary>
    /// The kind of a service connection. Callers use a short and a long name for the same kind.
    /// </summary>
    public enum ServiceConnectionType
    {
        MicrosoftActiveDirectory,
        AD = MicrosoftActiveDirectory,
        MicrosoftEndpointConfigurationManager,
        Memcm = MicrosoftEndpointConfigurationManager,
        MicrosoftBitlockerAdministrationAndMonitoring,
        MBAM = MicrosoftBitlockerAdministrationAndMonitoring,
        MicrosoftAzureActiveDirectory,
        SMTP
    }
}
