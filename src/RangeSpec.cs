/// <summary>
/// Read-only stage index, start and end times, and a nullable contention start.
/// </summary>
public sealed class RangeSpec
{
    private readonly int stage;
    private readonly double startTime;
    private readonly double endTime;
    private readonly double? contentionStartTime;
}
