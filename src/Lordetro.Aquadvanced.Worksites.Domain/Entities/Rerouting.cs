/*
 * Describes a dated rerouting from one sub-model node to a destination sub-model node, using a
 * mode and a value. The constructor does not validate anything. Worksite.AddRerouting checks that
 * start is not after end and that the range lies within the worksite dates.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Rerouting
{
    public Rerouting(DateTime startDate, DateTime endDate, string reroutedSubModel, string reroutedNode, string destinationSubModel, string destinationNode, ReroutingMode mode, decimal value)
    {
        StartDate = startDate;
        EndDate = endDate;
        ReroutedSubModel = reroutedSubModel;
        ReroutedNode = reroutedNode;
        DestinationSubModel = destinationSubModel;
        DestinationNode = destinationNode;
        Mode = mode;
        Value = value;
    }

    public Guid? Id { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public string ReroutedSubModel { get; set; }
    public string ReroutedNode { get; set; }
    public string DestinationSubModel { get; set; }
    public string DestinationNode { get; set; }
    public ReroutingMode Mode { get; set; }
    public decimal Value { get; set; }
}
