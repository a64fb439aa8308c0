/*
 * Describes a constraint applicable to one asset type, with an optional conflict group, unit and
 * quantity and flags for values.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Constraint
{
    /// <summary>
    /// Every optional argument defaults to null. Configuration treats a null ValueRequired like
    /// true, not false, when exposing its value fields.
    /// </summary>
    public Constraint(string label, AssetType assetType, int? constraintConflictGroupID = null,
        bool? valueRequired = null, bool? allowNegative = null, int? timeRoundedInMinute = null,
        int? unitId = null, Guid? quantityId = null)
    {
        Label = label;
        AssetType = assetType;
        ValueRequired = valueRequired;
        AllowNegative = allowNegative;
        TimeRoundedInMinute = timeRoundedInMinute;
        UnitId = unitId;
        QuantityId = quantityId;
        ConstraintConflictGroupID = constraintConflictGroupID;
    }
    public int? Id { get; set; }
    public int? ConstraintConflictGroupID { get; set; }
    public string Label { get; set; }
    public AssetType AssetType { get; set; }
    public bool? ValueRequired { get; set; }
    public bool? AllowNegative { get; set; }
    public int? TimeRoundedInMinute { get; set; }
    public int? UnitId { get; set; }
    public Guid? QuantityId { get; set; }
}
