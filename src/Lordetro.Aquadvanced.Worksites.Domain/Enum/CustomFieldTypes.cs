namespace Lordetro.Aquadvanced.Worksites.Domain;

/// <summary>
/// String values compared exactly, with case sensitivity, against CustomFieldSetting.Type.
/// CustomField size-checks only Input and TextArea.
/// </summary>
public static class CustomFieldTypes
{
    public const string Input = "input";
    public const string TextArea = "textArea";
    public const string List = "list";
    public const string Number = "number";
    public const string Boolean = "boolean";
    public const string DateHours = "dateHours";
    public const string Date = "date";
}
