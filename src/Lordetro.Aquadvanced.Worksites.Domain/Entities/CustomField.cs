/*
 * Holds one typed custom field value bound to its setting, and checks text length for text-type
 * fields when it is constructed.
 */
namespace Lordetro.Aquadvanced.Worksites.Domain;

public class CustomField
{
    public CustomField(CustomFieldSetting customFieldSetting, int? number = null, string? text =null, DateTime? dateTime = null, bool? boolean = null)
    {
        CustomFieldSetting = customFieldSetting;
        Number = number;
        Text = text;
        DateTime = dateTime;
        Boolean = boolean;

        // The setting type is matched exactly and is case-sensitive. "input" or "textArea"
        // triggers the check, but "TextArea" does not. If the check throws, no instance is
        // created.
        if (customFieldSetting.Type is CustomFieldTypes.Input or CustomFieldTypes.TextArea)
        {
            new TextCustomFieldMustRespectSizeRule()
                .Evaluate(customFieldSetting, Text);
        }
    }

    public CustomFieldSetting CustomFieldSetting { get; }
    public int? Number { get; }
    public string? Text { get; }
    public DateTime? DateTime { get; }
    public bool? Boolean { get; }
}
