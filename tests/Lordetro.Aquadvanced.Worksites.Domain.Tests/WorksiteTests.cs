/*
 * Exercises Worksite's rules through its public methods. Construction refuses a start after the
 * end, and configurations and reroutings are added, replaced and deleted by Id. Items whose dates
 * fall outside the worksite are refused with OverlapValidationException unless the skip flag is
 * passed, and the reason takes exactly one of a Reason or a custom text. Each test builds a fresh
 * worksite spanning March 2026 from the static helpers.
 */
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

namespace Lordetro.Aquadvanced.Worksites.Domain.Tests;

public class WorksiteTests
{
    private static readonly DateTime Start = new DateTime(2026, 3, 1);
    private static readonly DateTime End = new DateTime(2026, 3, 31);

    private static Worksite NewWorksite() =>
        new Worksite("Main street", Start, End, "planner", Start, new Status("Valid", SystemStatus.Valid));

    /// <summary>
    /// Each helper sets a new Guid Id because the update and delete tests locate items by Id.
    /// </summary>
    private static Configuration NewConfiguration(DateTime startDate, DateTime endDate) =>
        new Configuration(startDate, endDate, new Asset("Valve V12", true), "Close valve",
            new Constraint("Closed", new AssetType("Valve", "VLV"))) { Id = Guid.NewGuid() };

    private static Rerouting NewRerouting(DateTime startDate, DateTime endDate) =>
        new Rerouting(startDate, endDate, "North", "N1", "South", "S4", ReroutingMode.Ratio, 0.5m) { Id = Guid.NewGuid() };

    [Fact]
    public void PlanWorksite_HoldsItsValues_AndRefusesStartAfterEnd()
    {
        var worksite = NewWorksite();

        Assert.Equal("Main street", worksite.Name);
        Assert.Equal((Start, End), (worksite.StartDate, worksite.EndDate));
        Assert.Equal(SystemStatus.Valid, worksite.Status!.SystemStatusId);
        Assert.Throws<WorksiteBusinessRuleException>(() =>
            new Worksite("Reversed", End, Start, "planner", Start, null));
    }

    [Fact]
    public void Configurations_AreAddedReplacedByIdAndDeleted()
    {
        var worksite = NewWorksite();
        var configuration = NewConfiguration(Start, End);
        worksite.AddConfiguration(configuration);

        var replacement = NewConfiguration(Start.AddDays(1), End);
        // Reusing the original Id makes this an update of the stored item; the single remaining
        // entry being the replacement shows it was swapped, not appended.
        replacement.Id = configuration.Id;
        worksite.UpdateConfiguration(replacement);
        Assert.Same(replacement, Assert.Single(worksite.Configurations));

        worksite.DeleteConfiguration(configuration.Id!.Value);
        Assert.Empty(worksite.Configurations);
    }

    [Fact]
    public void Configuration_OutsideTheWorksite_IsRefusedWithOverlapCode_UnlessSkipped()
    {
        var worksite = NewWorksite();
        // This starts on February 28, one day before the worksite.
        var outside = NewConfiguration(Start.AddDays(-1), End);

        var error = Assert.Throws<OverlapValidationException>(() => worksite.AddConfiguration(outside));
        Assert.Equal("ERR_OVERLAP", error.ExceptionData!.ErrorCode);

        // The skip flag bypasses the worksite range check, so the item that was just refused is
        // stored.
        worksite.AddConfiguration(outside, skipConfigurationDateRangeValidation: true);
        Assert.Single(worksite.Configurations);
    }

    [Fact]
    public void Configuration_WithReversedDatesOrUnknownId_IsRefused()
    {
        var worksite = NewWorksite();

        // Reversed dates are refused even with the range check skipped, and with a business rule
        // exception rather than the overlap one.
        Assert.Throws<WorksiteBusinessRuleException>(() =>
            worksite.AddConfiguration(NewConfiguration(End, Start), skipConfigurationDateRangeValidation: true));
        // A new Guid matches no stored item, so update and delete throw InvalidOperationException
        // and the list stays empty.
        Assert.Throws<InvalidOperationException>(() => worksite.UpdateConfiguration(NewConfiguration(Start, End)));
        Assert.Throws<InvalidOperationException>(() => worksite.DeleteConfiguration(Guid.NewGuid()));
        Assert.Empty(worksite.Configurations);
    }

    [Fact]
    public void Reroutings_AreAddedReplacedByIdAndDeleted_OnlyInsideTheWorksite()
    {
        var worksite = NewWorksite();
        var rerouting = NewRerouting(Start, End);
        worksite.AddRerouting(rerouting);

        var replacement = NewRerouting(Start, End.AddDays(-1));
        replacement.Id = rerouting.Id;
        worksite.UpdateRerouting(replacement);
        Assert.Same(replacement, Assert.Single(worksite.Reroutings));

        // An end of April 1, one day past the worksite end, is refused just like the configuration
        // case.
        Assert.Throws<OverlapValidationException>(() => worksite.AddRerouting(NewRerouting(Start, End.AddDays(1))));
        Assert.Throws<InvalidOperationException>(() => worksite.DeleteRerouting(Guid.NewGuid()));

        worksite.DeleteRerouting(rerouting.Id!.Value);
        Assert.Empty(worksite.Reroutings);
    }

    [Fact]
    public void SetDates_ThatLeaveAConfigurationOutside_AreRefusedUnlessSkipped()
    {
        var worksite = NewWorksite();
        worksite.AddConfiguration(NewConfiguration(Start, End));

        Assert.Throws<OverlapValidationException>(() => worksite.SetDates(Start.AddDays(1), End));
        // A refused SetDates leaves StartDate unchanged, and the validation rule below still finds
        // the worksite consistent.
        Assert.Equal(Start, worksite.StartDate);
        new WorksiteDateRangeValidationRule().Evaluate(worksite);

        // Skipping the check lets the start move to March 2, past the configuration's March 1
        // start; WorksiteDateRangeValidationRule then reports that overlap when evaluated.
        worksite.SetDates(Start.AddDays(1), End, skipConfigurationDateRangeValidation: true);
        Assert.Equal(Start.AddDays(1), worksite.StartDate);
        Assert.Throws<OverlapValidationException>(() => new WorksiteDateRangeValidationRule().Evaluate(worksite));
    }

    [Fact]
    public void SetReason_TakesExactlyOneOfReasonAndCustomReason()
    {
        var worksite = NewWorksite();
        var reason = new Reason("Pipe burst");

        worksite.SetReason(reason, null);
        Assert.Same(reason, worksite.Reason);
        // Setting a custom reason clears the previously set Reason.
        worksite.SetReason(null, "Street festival");
        Assert.Equal(("Street festival", (Reason?)null), (worksite.CustomReason, worksite.Reason));

        // Passing both, or neither, is refused.
        Assert.Throws<WorksiteBusinessRuleException>(() => worksite.SetReason(reason, "Street festival"));
        Assert.Throws<WorksiteBusinessRuleException>(() => worksite.SetReason(null, null));
    }
}
