/// <summary>
/// Holds one static list of doubles, shared by all code and null at start.
/// </summary>
internal sealed class ChartStatics
{
    public static System.Collections.Generic.List<double> Values;
}
