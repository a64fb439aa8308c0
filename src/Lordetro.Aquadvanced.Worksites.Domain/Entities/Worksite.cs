/*
 * Aggregates a worksite's dates, reason, status, configurations, reroutings, custom fields and
 * history. It enforces the date rules from WorksiteRules whenever dates or dated children change.
 * Configurations and reroutings live in private lists that only the Add, Update and Delete methods
 * change. Every mutator validates before it assigns or adds, so a failed rule leaves that step's
 * state untouched. Updates are a removal followed by an add, with the add revalidating the new
 * item.
 */
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Worksite
{
    /// <summary>
    /// The public views of these lists are copies, so callers cannot bypass the validation in
    /// AddConfiguration and AddRerouting.
    /// </summary>
    private readonly List<Configuration> configurations = new List<Configuration>();
    private readonly List<Rerouting> reroutings = new List<Rerouting>();
    public List<CustomField> CustomFields { get; set; } = new List<CustomField>();
    public List<WorksiteHistory> Histories { get; set; } = new List<WorksiteHistory>();

    /// <summary>
    /// Sets only the audit fields. Dates keep DateTime defaults and Name stays null, and nothing is
    /// validated.
    /// </summary>
    public Worksite(string creationUser, DateTime creationDate)
    {
        CreationUser = creationUser;
        CreationDate = creationDate;
    }

    /// <summary>
    /// At this point there are no configurations, so SetDates effectively checks only that start is
    /// not after end.
    /// </summary>
    public Worksite(string name, DateTime startDate, DateTime endDate,
        string creationUser, DateTime creationDate, Status? status)
        : this(creationUser, creationDate)
    {
        Name = name;
        Status = status;
        SetDates(startDate, endDate, skipConfigurationDateRangeValidation: false);
    }

    public Guid? Id { get; set; }
    public string? Name { get; set; }
    public string? Code { get; set; }
    public string? CustomReason { get; private set; }
    public string? Description { get; set; }
    public DateTime StartDate { get; private set; }
    public DateTime EndDate { get; private set; }
    public string? CreationUser { get; set; }
    public DateTime CreationDate { get; set; }
    public Status? Status { get; set; }
    public Reason? Reason { get; private set; }
    public Operator? Operator { get; set; }
    /// <summary>
    /// Each access builds a new list. Changes made to the returned list never reach the worksite.
    /// </summary>
    public IReadOnlyList<Configuration> Configurations => configurations.ToList();
    public IReadOnlyList<Rerouting> Reroutings => reroutings.ToList();
    public string? ExternApplication { get; set; }
    public string? ExternId { get; set; }
    public bool IsActive { get; set; }

    /// <summary>
    /// Start not after end is always checked. The skip flag only bypasses the check that the
    /// configuration lies within the worksite dates. Duplicate Ids are not rejected.
    /// </summary>
    public void AddConfiguration(Configuration configuration, bool skipConfigurationDateRangeValidation = false)
    {
        new DateRangeValidationRule().Evaluate(configuration.StartDate, configuration.EndDate);

        if (skipConfigurationDateRangeValidation == false)
        {
            new WorksiteConfigurationDateRangeValidationRule().Evaluate(
                StartDate, EndDate, configuration.StartDate, configuration.EndDate);
        }

        configurations.Add(configuration);
    }
    
    /// <summary>
    /// Unlike configurations, a rerouting has no skip option, so it must always fit within the
    /// worksite dates.
    /// </summary>
    public void AddRerouting(Rerouting rerouting)
    {
        new DateRangeValidationRule().Evaluate(rerouting.StartDate, rerouting.EndDate);
        new WorksiteConfigurationDateRangeValidationRule().Evaluate(
            StartDate, EndDate, rerouting.StartDate, rerouting.EndDate);
        reroutings.Add(rerouting);
    }

    /// <summary>
    /// Lookup is by Id and throws InvalidOperationException before anything changes if the Id is
    /// absent. Removal happens before AddConfiguration validates, so if validation throws, the
    /// worksite is left without either version. On success, the updated configuration moves to the
    /// end of the list.
    /// </summary>
    public void UpdateConfiguration(Configuration configuration, bool doNotValidateConfigurationDateRange = false)
    {
        Configuration oldConfiguration = FindConfigurationInWorksite(configuration.Id);
        configurations.Remove(oldConfiguration);
        AddConfiguration(configuration, doNotValidateConfigurationDateRange);
    }

    /// <summary>
    /// Same remove-then-add sequence as UpdateConfiguration. A rerouting that fails validation
    /// leaves the old one already removed.
    /// </summary>
    public void UpdateRerouting(Rerouting rerouting)
    {
        Rerouting oldRerouting = FindReroutingInWorksite(rerouting.Id);
        reroutings.Remove(oldRerouting);
        AddRerouting(rerouting);
    }

    public void DeleteConfiguration(Guid configurationId)
    {
        Configuration configurationToDelete = FindConfigurationInWorksite(configurationId);
        configurations.Remove(configurationToDelete);
    }

    public void DeleteRerouting(Guid reroutingId)
    {
        Rerouting reroutingToDelete = FindReroutingInWorksite(reroutingId);
        reroutings.Remove(reroutingToDelete);
    }

    /// <summary>
    /// Exactly one of reason and customReason must be non-null. Both values are assigned only after
    /// the rule passes.
    /// </summary>
    public void SetReason(Reason? reason, string? customReason)
    {
        new WorksiteReasonDefinitionRule().Evaluate(reason, customReason);
        Reason = reason;
        CustomReason = customReason;
    }

    /// <summary>
    /// For example, take a worksite from day 1 to day 10 that holds a configuration from day 3 to
    /// day 5. SetDates(day 4, day 10) throws OverlapValidationException because day 3 is before day
    /// 4, and the dates stay unchanged. Passing the skip flag accepts dates that no longer contain
    /// existing configurations. Reroutings are not checked here.
    /// </summary>
    public void SetDates(DateTime startDate, DateTime endDate, bool skipConfigurationDateRangeValidation = false)
    {
        new DateRangeValidationRule().Evaluate(startDate, endDate);

        if (skipConfigurationDateRangeValidation == false)
        {
            AssertThatWorksiteDatesDoNotOverlapConfigurationsDates(startDate, endDate);
        }
        
        StartDate = startDate;
        EndDate = endDate;
    }

    /// <summary>
    /// A null Id matches the first configuration whose Id is also null.
    /// </summary>
    private Configuration FindConfigurationInWorksite(
        Guid? configurationId) =>
        Configurations.FirstOrDefault(c => c.Id == configurationId) ??
        throw new InvalidOperationException(
            "Worksite doesn't contain configuration");

    private Rerouting FindReroutingInWorksite(
        Guid? reroutingId) =>
        Reroutings.FirstOrDefault(c => c.Id == reroutingId) ??
        throw new InvalidOperationException(
            "Worksite doesn't contain rerouting");

    /// <summary>
    /// Checks each configuration against the proposed dates, not the current ones, so it can run
    /// before they are assigned.
    /// </summary>
    private void AssertThatWorksiteDatesDoNotOverlapConfigurationsDates(DateTime startDate, DateTime endDate)
    {
        foreach (var configuration in Configurations)
        {
            new WorksiteConfigurationDateRangeValidationRule().Evaluate(
                startDate, endDate, configuration.StartDate, configuration.EndDate);
        }
    }
}
