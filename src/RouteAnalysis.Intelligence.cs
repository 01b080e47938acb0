/// <summary>
/// Climb, slope and surface enums; cobble and gravel each come in light, medium and hard grades.
/// </summary>
public enum ClimbCategory
{
    Hill,
    Mountain
}

public enum SlopeKind
{
    Flat,
    Climb,
    Descent
}

public enum SurfaceCondition
{
    Normal,
    Cobble_Light,
    Cobble_Medium,
    Cobble_Hard,
    Gravel_Light,
    Gravel_Medium,
    Gravel_Hard
}
