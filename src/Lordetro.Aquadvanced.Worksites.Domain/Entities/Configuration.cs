/*
 * Models a dated configuration of an asset under one constraint, plus two flat records,
 * ConflictedConstraint and RegisteredConstraint, that report which existing constraints clash with
 * a configuration. A Configuration stores its value, quantity unit label and unit in private
 * fields. Its getters show those fields only when the constraint's ValueRequired flag is not
 * explicitly false.
 */
using Lordetro.Aquadvanced.Worksites.Domain.Exceptions;

namespace Lordetro.Aquadvanced.Worksites.Domain;

public class Configuration
{
    private Unit? unit;
    private decimal? value;
    private string? quantityUnitLabel;

    public Configuration(DateTime startDate, DateTime endDate,  Asset asset, string label, Constraint constraint)
    {
        StartDate = startDate;
        EndDate = endDate;
        Asset = asset;
        Label = label;
        Constraint = constraint;
    }

    public Guid? Id { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public Asset Asset { get; set; }
    public string Label { get; set; }

    public decimal? Value
    {
        // The test is "== false" on a bool?, so a null ValueRequired still shows the stored value.
        // For example, with ValueRequired null and value 5, the getter returns 5; with
        // ValueRequired false it returns null. The setter always stores the value, so changing the
        // constraint later can make a hidden value visible again.
        get => Constraint.ValueRequired == false ? null : value;
        set => this.value = value;
    }
    public string? QuantityUnitLabel
    {
        get => Constraint.ValueRequired == false ? null : quantityUnitLabel;
        set => quantityUnitLabel = value;
    }
    public Unit? Unit
    {
        get => Constraint.ValueRequired == false ? null : unit;
        set => unit = value;
    }
    public Constraint Constraint { get; set; }
    public List<CustomField> CustomFields { get; set; } = new List<CustomField>();
}

/// <summary>
/// Links a worksite and configuration to the registered constraint it clashes with.
/// BlockingConflict has no setter, so only the constructor fixes it.
/// </summary>
public class ConflictedConstraint
{
    public ConflictedConstraint(Guid worksiteId, Guid configurationId, RegisteredConstraint registeredConstraint, bool blockingConflict)
    {
        WorksiteId = worksiteId;
        ConfigurationId = configurationId;
        RegisteredConstraint = registeredConstraint;
        BlockingConflict = blockingConflict;
    }
    public Guid ConfigurationId { get; set;}
    public Guid WorksiteId  { get; set; }
    public RegisteredConstraint RegisteredConstraint { get; set; }
    public bool BlockingConflict { get;  }
}

/// <summary>
/// Flat copy of worksite, configuration and constraint fields with no constructor. Any non-nullable
/// member left unset keeps its type's default value.
/// </summary>
public class RegisteredConstraint
{
    public Guid WorksiteId { get; set; }
    public string? WorksiteName { get; set; }
    public string? WorksiteCode { get; set; }
    public DateTime WorksiteStartDate { get; set; }
    public DateTime WorksiteEndDate { get; set; }
    public bool WorksiteIsActive { get; set; }
    public Guid AssetId { get; set; }
    public Guid ConfigurationId { get; set; }
    public string? ConfigurationLabel { get; set; }
    public DateTime ConfigurationStartDate { get; set; }
    public DateTime ConfigurationEndDate { get; set; }
    public int ConstraintId { get; set; }
    public int? ConstraintConflictGroupID { get; set; }
    public decimal? ConstraintValue { get; set; }
    public string? ConstraintLabel { get; set; }
}
