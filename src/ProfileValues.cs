/// <summary>
/// Six public double fields for summary statistics, sampleCount included.
/// </summary>
public sealed class ProfileValues
{
    public double minimum;
    public double maximum;
    public double average;
    public double variance;
    public double deviation;
    public double sampleCount;
}
