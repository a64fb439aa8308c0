/*
 * Base for domain validation failures. It can carry an optional IExceptionData payload alongside
 * the message.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

public class BusinessValidationException : ApplicationException
{
    public BusinessValidationException()
    {
    }

    public BusinessValidationException(string message)
        : base(message)
    {
    }

    public BusinessValidationException(string message, Exception innerException)
        : base(message, innerException) {}

    /// <summary>
    /// This is the only constructor that sets ExceptionData. The other constructors leave it null.
    /// </summary>
    public BusinessValidationException(string message, IExceptionData exceptionData)
        : base(message)
    {
        ExceptionData = exceptionData;
    }

    public IExceptionData? ExceptionData { get; }
}
