/*
 * Describes a predefined reason by a label and an optional Id.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Reason
{
    public Reason(string label)
    {
        Label = label;
    }
    
    public int? Id { get; set; }
    public string Label { get; set; }
}
