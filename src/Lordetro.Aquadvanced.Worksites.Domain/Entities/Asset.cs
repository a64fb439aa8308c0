/*
 * Describes an asset, with an optional parent asset and type. The constructor sets only the label
 * and whether it is selectable, so Id stays null until it is assigned.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Asset
{
    public Asset(string label, bool isSelectable)
    {
        Label = label;
        IsSelectable = isSelectable;
    }

    public Guid? Id { get; set; }
    public string? Label { get; set; }
    public Asset? Parent { get; set; }
    public AssetType? AssetType { get; set; }
    public bool IsSelectable { get; set; }
}
