public sealed partial class PhaseDescription
{
    private readonly SlopeKind kind;
    private readonly double startDistance;
    private readonly double endDistance;
    private SurfaceCondition surface;
    private readonly double ascent;
    private readonly double averageGradient;
    private readonly ClimbCategory? category;
    public PhaseDescription()
    {
    }
    /// <summary>
    /// Category figures appear only for climbs that have a category; every other phase, and a climb
    /// without one, uses the general format.
    /// </summary>
    public override string ToString()
    {
        if (GetKind() == SlopeKind.Climb)
        {
            ClimbCategory? climbCategory = GetCategory();
            if (climbCategory.HasValue)
            {
                // Start, end, length and ascent share one number format; the gradient has its own.
                return GetKind() + ResourceLookup.GetString(-1977122214) + GetCategory().Value + ResourceLookup.GetString(-1977122227) + GetStartDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122177) + GetEndDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122185) + GetLength().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122200) + GetAscent().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122276) + GetAverageGradient().ToString(ResourceLookup.GetString(-1977122282)) + ResourceLookup.GetString(-1977122295);
            }
        }
        return GetKind() + ResourceLookup.GetString(-1977122304) + GetStartDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122177) + GetEndDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122185) + GetLength().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122200) + GetAscent().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122276) + GetAverageGradient().ToString(ResourceLookup.GetString(-1977122282)) + ResourceLookup.GetString(-1977122295);
    }
}
