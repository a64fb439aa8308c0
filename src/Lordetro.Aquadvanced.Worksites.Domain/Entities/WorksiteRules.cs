/*
 * Holds the stateless date and reason rules that Worksite and CustomField instantiate per call.
 */
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

namespace Lordetro.Aquadvanced.Worksites.Domain;

public class DateRangeValidationRule
{
    public void Evaluate(DateTime startDate, DateTime endDate)
    {
        // Equal start and end dates are accepted. Only a start strictly after the end throws, and
        // it throws without a message.
        if (startDate > endDate)
            throw new WorksiteBusinessRuleException();
    }
}

public class WorksiteConfigurationDateRangeValidationRule
{
    public void Evaluate(DateTime worksiteStartDate, DateTime worksiteEndDate,
        DateTime configurationStartDate, DateTime configurationEndDate)
    {
        // The bounds are inclusive. For a worksite from day 1 to day 10, a range from day 1 to day
        // 10 passes and a range from day 0 to day 5 throws.
        if (configurationStartDate < worksiteStartDate ||
            configurationEndDate > worksiteEndDate)
            throw new OverlapValidationException("There are overlap error.");
    }
}

public class WorksiteDateRangeValidationRule
{
    /// <summary>
    /// Checks the worksite's current dates against every configuration. An empty list passes.
    /// </summary>
    public void Evaluate(Worksite worksite)
    {
        foreach (var configuration in worksite.Configurations)
        {
            new WorksiteConfigurationDateRangeValidationRule().Evaluate(
                worksite.StartDate, worksite.EndDate, configuration.StartDate, configuration.EndDate);
        }
    }
}

public class WorksiteReasonDefinitionRule
{
    public void Evaluate(Reason? reason, string? customReason)
    {
        // Passes only when exactly one of the two is non-null.
        if (reason != null && customReason != null || reason == null && customReason == null)
            throw new WorksiteBusinessRuleException(
                "Worksite cannot have both reason and custom reason set or both empty");
    }
}
