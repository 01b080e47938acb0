/// <summary>
/// Public fields of tuning numbers with no behaviour of their own; all are doubles except Steps,
/// which is an int.
/// </summary>
public sealed class MetricSet
{
    public double Gain;
    public int Steps;
    public double Offset;
    public double Slope;
    public double Threshold;
    public double Ceiling;
    public double Floor;
    public double Weight;
    public double Bias;
    public double Damping;
    public double Tolerance;
    public double Limit;
    public double Rate;
    public double Span;
    public double Margin;
    public double Scale;
    public double Ratio;
}
