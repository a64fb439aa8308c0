/*
 * Describes a unit by a label and an optional numeric Id.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Unit
{
    public Unit(string label)
    {
        Label = label;
    }

    public int? Id { get; set; }
    public string Label { get; set; }
}
