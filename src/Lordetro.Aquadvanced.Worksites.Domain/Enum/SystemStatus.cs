namespace Lordetro.Aquadvanced.Worksites.Domain;

/// <summary>
/// Explicit numeric values. Provisional is 0 and therefore the default.
/// </summary>
public enum SystemStatus
{
    Provisional = 0,
    Request = 1,
    Valid = 2,
    Realized = 3,
    Canceled = 4,
    ToReschedule = 5
}
