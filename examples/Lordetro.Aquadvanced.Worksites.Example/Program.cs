/*
 * Builds a worksite for March 2026 with one configuration, one rerouting and a reason, then prints
 * them. It then tries to move the start five days later and prints the refusal.
 */
using Lordetro.Aquadvanced.Worksites.Domain;
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

var start = new DateTime(2026, 3, 1);
var end = new DateTime(2026, 3, 31);
var worksite = new Worksite("Main street pipe renewal", start, end, "planner", DateTime.Now,
    new Status("Valid", SystemStatus.Valid));

var constraint = new Constraint("Flow limit", new AssetType("Pipe", "PIP"), valueRequired: true);
worksite.AddConfiguration(new Configuration(start, end.AddDays(-10), new Asset("Pipe P3", true), "Limit flow", constraint)
{
    Value = 12.5m,
    Unit = new Unit("m3/h")
});
worksite.AddRerouting(new Rerouting(start, end, "North", "N1", "South", "S4", ReroutingMode.Ratio, 0.5m));
// SetReason takes exactly one of a listed reason and a custom text, so the custom text is null
// here.
worksite.SetReason(new Reason("Pipe renewal"), null);

Console.WriteLine($"{worksite.Name}: {worksite.StartDate:d} to {worksite.EndDate:d}, reason: {worksite.Reason!.Label}");
foreach (var configuration in worksite.Configurations)
    Console.WriteLine($"  configuration '{configuration.Label}' on {configuration.Asset.Label}: {configuration.Value} {configuration.Unit?.Label}");
foreach (var rerouting in worksite.Reroutings)
    Console.WriteLine($"  rerouting {rerouting.ReroutedNode} -> {rerouting.DestinationNode}: {rerouting.Mode} {rerouting.Value}");

var laterStart = start.AddDays(5);
try
{
    // This is refused with OverlapValidationException because the configuration starts on March 1,
    // before the new start of March 6; the handler prints the exception's error code.
    worksite.SetDates(laterStart, end);
}
catch (OverlapValidationException exception)
{
    Console.WriteLine($"Moving the start to {laterStart:d} is refused: {exception.Message} ({exception.ExceptionData!.ErrorCode})");
}
