namespace Lordetro.Aquadvanced.Worksites.Domain;

/// <summary>
/// Values start at 1, so default(ReroutingMode), which is 0, has no name.
/// </summary>
public enum ReroutingMode
{
    Ratio = 1,
    Flow = 2
}
