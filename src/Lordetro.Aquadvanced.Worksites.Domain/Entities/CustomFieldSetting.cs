/*
 * Defines a custom field's id, label, type, value and optional maximum size, plus the rule that
 * enforces that size on text.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class CustomFieldSetting
{
    public CustomFieldSetting(string id, string label, string type, string value)
    {
        Id = id;
        Label = label;
        Type = type;
        Value = value;
    }

    public string Id { get; set; }
    public string Label { get; set; }
    public string Type { get; set; }
    public int? Size { get; set; }
    public string Value { get; set; }
}

public class TextCustomFieldMustRespectSizeRule
{
    public void Evaluate(CustomFieldSetting setting, string? text)
    {
        // A null Size means no limit, and null text always passes. The test is strictly greater,
        // so with Size 10 a 10-character text passes and an 11-character text throws
        // WorksiteBusinessRuleException.
        if (setting.Size.HasValue && text is not null
                                  && text.Length > setting.Size)
        {
            throw new WorksiteBusinessRuleException(
                $"Custom field for {setting.Id} of type {setting.Type} " +
                $"does not respect the size of {setting.Size} with its text : {text}"
                );
        }
    }
}
