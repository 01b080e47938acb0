/// <summary>
/// Pairs a SlopeKind with start and end indexes, held as public fields.
/// </summary>
public sealed class Span
{
    public SlopeKind Kind;
    public int StartIndex;
    public int EndIndex;
}
