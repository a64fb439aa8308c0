/*
 * Contract for exception details that expose a string error code.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

public interface IExceptionData
{
    string ErrorCode { get; }
}
