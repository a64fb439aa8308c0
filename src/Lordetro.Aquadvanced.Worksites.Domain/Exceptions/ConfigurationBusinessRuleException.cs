/*
 * Signals a broken configuration business rule as a BusinessValidationException.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

public class ConfigurationBusinessRuleException : BusinessValidationException
{
    public ConfigurationBusinessRuleException() { }
    public ConfigurationBusinessRuleException(string message) : base(message) { }
}
