/*
 * Holds two fixed data container identifiers for the application layer.
 */
namespace Lordetro.Aquadvanced.Worksites.Application;

internal static class WorksiteConstants
{
    public const int TemplateDataContainerId = -1;
    public const int DefaultDataContainerId = 1;
}
