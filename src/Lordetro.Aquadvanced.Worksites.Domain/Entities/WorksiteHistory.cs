/*
 * Records one changed field with the user and time of the change. The old and new values are
 * optional and are set after construction.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class WorksiteHistory
{
    public WorksiteHistory(string fieldName, string user, DateTime modificationDate)
    {
        FieldName = fieldName;
        User = user;
        ModificationDate = modificationDate;
    }

    public int? Id { get; set; }

    public string FieldName { get; set; }
    public string User { get; set; }
    public string? OldValue { get; set; }
    public string? NewValue { get; set; }
    public DateTime ModificationDate { get; set; }
}
