public sealed partial class PhaseDescription
{
    private readonly SlopeKind kind;
    private readonly double startDistance;
    private readonly double endDistance;
    /// <summary>
    /// Unlike the other fields, surface is not readonly.
    /// </summary>
    private SurfaceCondition surface;
    private readonly double ascent;
    private readonly double averageGradient;
    private readonly ClimbCategory? category;
    /// <summary>
    /// Leaves kind at its enum default, every number at 0 and category null, so ToString gives the
    /// general form.
    /// </summary>
    public PhaseDescription()
    {
    }
    public PhaseDescription(SlopeKind kind, double startDistance, double endDistance, SurfaceCondition surface, double ascent, double averageGradient, ClimbCategory? category)
    {
        this.kind = kind;
        this.startDistance = startDistance;
        this.endDistance = endDistance;
        this.surface = surface;
        this.ascent = ascent;
        this.averageGradient = averageGradient;
        this.category = category;
    }
    public override string ToString()
    {
        // Only a climb that has a category takes the longer form with the category. Every other
        // kind, and a climb whose category is null, falls through to the general form.
        if (GetKind() == SlopeKind.Climb)
        {
            ClimbCategory? climbCategory = GetCategory();
            if (climbCategory.HasValue)
            {
                // Start, end, length and ascent share one format string from ResourceLookup, while
                // the average gradient uses a different one.
                return GetKind() + ResourceLookup.GetString(-1977122214) + GetCategory().Value + ResourceLookup.GetString(-1977122227) + GetStartDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122177) + GetEndDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122185) + GetLength().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122200) + GetAscent().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122276) + GetAverageGradient().ToString(ResourceLookup.GetString(-1977122282)) + ResourceLookup.GetString(-1977122295);
            }
        }
        return GetKind() + ResourceLookup.GetString(-1977122304) + GetStartDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122177) + GetEndDistance().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122185) + GetLength().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122200) + GetAscent().ToString(ResourceLookup.GetString(-1977122236)) + ResourceLookup.GetString(-1977122276) + GetAverageGradient().ToString(ResourceLookup.GetString(-1977122282)) + ResourceLookup.GetString(-1977122295);
    }
    public SlopeKind GetKind() { return kind; }
    public ClimbCategory? GetCategory() { return category; }
    public double GetStartDistance() { return startDistance; }
    public double GetEndDistance() { return endDistance; }
    /// <summary>
    /// End minus start: 12.5 to 20 gives 7.5, and a phase whose end is before its start gives a
    /// negative length.
    /// </summary>
    public double GetLength() { return endDistance - startDistance; }
    public double GetAscent() { return ascent; }
    public double GetAverageGradient() { return averageGradient; }
}
