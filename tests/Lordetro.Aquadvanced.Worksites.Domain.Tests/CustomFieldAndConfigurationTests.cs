/*
 * Checks two domain rules. A custom field's text length is bounded by its setting's Size for input
 * and text-area fields but not for list fields. A configuration's value, unit and quantity label
 * read as null once its constraint no longer requires a value.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain.Tests;

public class CustomFieldAndConfigurationTests
{
    [Fact]
    public void TextCustomField_LongerThanItsSize_IsRefused_OtherTypesAreNotChecked()
    {
        // Size 5 admits "short" (5 characters) but not "too long" (8 characters).
        CustomFieldSetting Setting(string type) => new CustomFieldSetting("comment", "Comment", type, "") { Size = 5 };

        Assert.Equal("short", new CustomField(Setting(CustomFieldTypes.Input), text: "short").Text);
        Assert.Throws<WorksiteBusinessRuleException>(() =>
            new CustomField(Setting(CustomFieldTypes.TextArea), text: "too long"));
        Assert.Equal("too long", new CustomField(Setting(CustomFieldTypes.List), text: "too long").Text);
    }

    [Fact]
    public void ConfigurationValue_ReadsNullWhenTheConstraintRequiresNoValue()
    {
        var constraint = new Constraint("Flow limit", new AssetType("Pipe", "PIP"), valueRequired: true);
        var configuration = new Configuration(new DateTime(2026, 3, 1), new DateTime(2026, 3, 2),
            new Asset("Pipe P3", true), "Limit flow", constraint)
        {
            Value = 12.5m,
            Unit = new Unit("m3/h"),
            QuantityUnitLabel = "Flow (m3/h)"
        };
        Assert.Equal((12.5m, "m3/h", "Flow (m3/h)"),
            (configuration.Value, configuration.Unit?.Label, configuration.QuantityUnitLabel));

        // The configuration keeps this same constraint instance, so changing the flag after
        // construction changes what its getters return on the next read.
        constraint.ValueRequired = false;
        Assert.Equal(((decimal?)null, (string?)null, (string?)null),
            (configuration.Value, configuration.Unit?.Label, configuration.QuantityUnitLabel));
    }
}
