namespace Lordetro.Aquadvanced.Worksites.Domain;

/// <summary>
/// Pairs a display label with one SystemStatus value. Id stays null until it is assigned.
/// </summary>
public class Status
{
    public Status(string label, SystemStatus systemStatusId)
    {
        Label = label;
        SystemStatusId = systemStatusId;
    }

    public int? Id { get; set; }
    public string Label { get; set; }
    public SystemStatus SystemStatusId { get; set; }
}
