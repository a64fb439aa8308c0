/*
 * Describes an asset type by its label and code. Id and the icon class stay null until they are
 * set after construction.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class AssetType
{
    public AssetType(string label, string assetCode)
    {
        Label = label;
        AssetCode = assetCode;
    }

    public int? Id { get; set; }
    public string Label { get; set; }
    public string AssetCode { get; set; }
    public string? CssClassIcon { get; set; }
}
