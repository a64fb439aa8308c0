/*
 * Abstract root of this domain's exceptions. It can be created only through subclasses, using the
 * three standard Exception constructor shapes.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

public abstract class ApplicationException : Exception
{
    protected ApplicationException()
    {}

    protected ApplicationException(string message) : base(message)
    {}

    protected ApplicationException(string message, Exception innerException)
        : base(message, innerException)
    {}
}
