namespace Obvilix.Core.Common.Exceptions;

/// <summary>
/// Exception thrown when certificate enrollment fails because a certificate already exists for the machine.
/// </summary>
public class EnrollmentCertificateConflictException : Exception
{
    /// <summary>
    /// Carries the conflict across a hub boundary as plain message text, so the receiving side can
    /// tell it apart from other errors by this prefix.
    /// </summary>
    public const string HubExceptionPrefix = "[CERT_CONFLICT] ";
    
    public EnrollmentCertificateConflictException(string message) 
        : base(message)
    {
    }

    public EnrollmentCertificateConflictException(string message, Exception innerException) 
        : base(message, innerException)
    {
    }
}
