/*
 * Signals a date range that falls outside its worksite's range.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

public class OverlapValidationException : BusinessValidationException
{
    public OverlapValidationException(string message, Exception innerException)
        : base(message, innerException) {}
    
    /// <summary>
    /// The message-only form attaches data carrying the ERR_OVERLAP code. The inner-exception form
    /// leaves ExceptionData null.
    /// </summary>
    public OverlapValidationException(string message) :
        base(message, new OverlapValidationExceptionData()) { }
}

public class OverlapValidationExceptionData : IExceptionData
{
    public string ErrorCode { get; } = "ERR_OVERLAP";
}
