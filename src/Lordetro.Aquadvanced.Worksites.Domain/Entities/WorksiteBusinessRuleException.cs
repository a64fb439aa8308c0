/*
 * Signals a broken worksite business rule as a kind of BusinessValidationException.
 */
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

namespace Lordetro.Aquadvanced.Worksites.Domain;

public class WorksiteBusinessRuleException : BusinessValidationException
{
    public WorksiteBusinessRuleException() { }
    public WorksiteBusinessRuleException(string message) : base(message) { }
}
